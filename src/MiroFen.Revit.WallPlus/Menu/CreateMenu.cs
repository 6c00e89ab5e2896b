/*
 * Gets a localized string by passing the code unchanged to Localization.
 */
namespace MiroFen.Revit.WallPlus.Menu
{
    public static class CreateMenu
    {
        public static string GetLocalizedString(string code) => Localization.GetString(code);
    }
}
