// Namespaces of the product's libraries that FormCategoryShowDataForm imports; the form uses
// none of their types yet.
namespace MiroFen.BmElementData.Data { }
namespace MiroFen.BmRevitHelpers { }
namespace MiroFen.Common.Geometry { }
namespace MiroFen.Common.Units { }
namespace MiroFen.CommonControls.Common { }
namespace MiroFen.CommonDialogs.Dialogues { }
namespace MiroFen.ElementUtils.CommandRelated { }
namespace MiroFen.ElementUtils.FamilyIO { }
namespace MiroFen.NetPropertyGridHelperForms.CommonCategoryMap { }
namespace MiroFen.NetPropertyGridHelperForms.GridCellBuilders { }
namespace MiroFen.Revit.BmElements.Populate { }
namespace MiroFen.Revit.BmElements.RevitObjectHelpers.RebarHelper { }
namespace MiroFen.Revit.MenuBuilder.AppHost { }
namespace MiroFen.Survey.Services.DBFacilitators { }
namespace MiroFen.Utilities.Storage.XmlFiles { }
