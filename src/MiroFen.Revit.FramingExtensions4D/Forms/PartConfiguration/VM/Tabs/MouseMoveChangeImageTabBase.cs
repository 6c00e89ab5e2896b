/*
 * Gives a tree tab a pair of preview images, an inner 2D one and an outer 3D one. Their file names
 * are built from BaseImagePath and BaseImageName, and their folder is picked from the host type
 * and tool in GLOBAL_STATE. Derived tabs set both fields and then call SetDefaultImages.
 * MouseEnterCommand swaps in the variants named by a UiGroupCaption, and MouseLeaveCommand
 * restores the defaults. Paths are recomputed on every call, so a change in GLOBAL_STATE shows at
 * the next enter or leave.
 */
using System;
using System.Windows.Input;
using MiroFen.CommonControls.UI.TreeConfiguration.Classes;
using MiroFen.Revit.FramingExtensions4D.Classes.DataClasses;
using MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using MiroFen.Wpf.Extensions.Base;
using MiroFen.Wpf.Extensions.EventsHandlers.WeakAction;

namespace MiroFen.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        public int SelectedTypeTabIndex { get; set; }
        /// <summary>
        /// Must end with a separator, because GetBaseImagePath's result is joined to BaseImageName
        /// with nothing in between.
        /// </summary>
        public string BaseImagePath = "";
        /// <summary>
        /// File name stem; _2D or _3D, an optional variant suffix and .png are appended to it.
        /// </summary>
        public string BaseImageName = "";

        /// <summary>
        /// Every derived tab in this document goes through this constructor, so none of them passes
        /// add or remove actions.
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null)
        {

        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {

        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction,
            WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction, WeakFunc<bool> canAddTab,
            WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        /// <summary>
        /// Restores the plain images, outer first and then inner, each without a suffix. For
        /// example, the stem CNC_Nailing_Tab1 on a WallFrame host with IsSteelTool false gives
        /// names ending in CNC_Nailing_Tab1_2D.png and CNC_Nailing_Tab1_3D.png.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// A non-blank parameter becomes a suffix, so Top gives stem_3D_Top.png. Null, empty or
        /// whitespace gives stem_3D.png.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage =
                    $"{GetBaseImagePath()}{BaseImageName}_3D_{parameter}.png";
            }
            else
            {
                TabOutterImage =
                    $"{GetBaseImagePath()}{BaseImageName}_3D.png";
            }
        }

        /// <summary>
        /// Rewrites the Images root of BaseImagePath. Any host type other than WallFrame takes a
        /// Floor folder, Metal or Wood by IsSteelTool. On a WallFrame host a steel tool takes the M
        /// folder; for example Resources\Images\Tabs\CNC\ becomes Resources\ImagesM\Tabs\CNC\.
        /// Otherwise the path is returned unchanged. A path that lacks the root passes through
        /// Replace untouched.
        /// </summary>
        private string GetBaseImagePath()
        {
            var originalPrefix =
                "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

            // The root to replace is switched before any rewrite, so these paths map onto the
            // NonSheathingParts folders.
            if (BaseImagePath.Contains("NonSheathingParts")) //we have different images
            {
                originalPrefix =
                    "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";

                // Any FRAME_HOST_TYPE other than WallFrame is treated as floor.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame) //floor
                {
                    return GLOBAL_STATE.IsSteelTool()
                        ? BaseImagePath.Replace(originalPrefix,
                            "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal")
                        : BaseImagePath.Replace(originalPrefix,
                            "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                }

                return GLOBAL_STATE.IsSteelTool()
                    ? BaseImagePath.Replace(originalPrefix,
                        "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM")
                    : BaseImagePath;
            }
            else
            {
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FrameHostType.WallFrame) //floor
                {
                    return GLOBAL_STATE.IsSteelTool()
                        ? BaseImagePath.Replace(originalPrefix,
                            "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal")
                        : BaseImagePath.Replace(originalPrefix,
                            "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                }

                return GLOBAL_STATE.IsSteelTool()
                    ? BaseImagePath.Replace(originalPrefix,
                        "pack://application:,,,/MiroFen.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM")
                    : BaseImagePath;
            }
        }

        /// <summary>
        /// Mirrors SetSecondaryImage for the inner image, with _2D in place of _3D.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage =
                    $"{GetBaseImagePath()}{BaseImageName}_2D_{parameter}.png";
            }
            else
            {
                TabInnerImage =
                    $"{GetBaseImagePath()}{BaseImageName}_2D.png";
            }
        }

        private ICommand _mouseEnterCommand;

        /// <summary>
        /// Kept out of XML serialization. The command is created on the first get and cached, and
        /// the setter can replace it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]

        public ICommand MouseEnterCommand
        {
            get
            {
                if (_mouseEnterCommand == null)
                {
                    _mouseEnterCommand = new RelayCommandWithRS(
                        param =>
                        {
                            this.MouseEnter(param);
                        });
                }

                return _mouseEnterCommand;
            }
            set { _mouseEnterCommand = value; }
        }

        private ICommand _mouseLeaveCommand;

        /// <summary>
        /// Same lazy, cached pattern as MouseEnterCommand; the parameter is passed on, but
        /// MouseLeave ignores it.
        /// </summary>
        [System.Xml.Serialization.XmlIgnore]

        public ICommand MouseLeaveCommand
        {
            get
            {
                if (_mouseLeaveCommand == null)
                {
                    _mouseLeaveCommand = new RelayCommandWithRS(
                        param =>
                        {
                            this.MouseLeave(param);
                        });
                }

                return _mouseLeaveCommand;
            }
            set { _mouseLeaveCommand = value; }
        }

        /// <summary>
        /// Only a UiGroupCaption parameter changes anything; null or any other type keeps the
        /// current images. Each image falls back to its plain form when the caption's field is
        /// blank, so DisplayImage Top with no DisplayImageSecondary gives stem_2D_Top.png and
        /// stem_3D.png.
        /// </summary>
        private void MouseEnter(object param)
        {
            // Exceptions are swallowed, so a failure after the inner image is set leaves it
            // changed and the outer image as it was.
            try
            {
                if (param != null)
                {
                    if (param is UiGroupCaption config)
                    {
                        if (!string.IsNullOrWhiteSpace(config.DisplayImage))
                        {
                            SetPrimaryImage(config.DisplayImage);
                        }
                        else
                        {
                            SetPrimaryImage("");
                        }

                        if (!string.IsNullOrWhiteSpace(config.DisplayImageSecondary))
                        {
                            SetSecondaryImage(config.DisplayImageSecondary);
                        }
                        else
                        {
                            SetSecondaryImage("");
                        }
                    }
                }
            }
            catch
            {
                // ignored
            }
        }

        /// <summary>
        /// Recomputes both plain images, which also picks up any change in host type or tool made
        /// since the pointer entered.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
    }
}
