// A namespace of the styles library that ElementsAsyncMainViewVM imports; the menus use none of
// its types yet.
namespace MiroFen.Wpf.Styles.Debug { }
