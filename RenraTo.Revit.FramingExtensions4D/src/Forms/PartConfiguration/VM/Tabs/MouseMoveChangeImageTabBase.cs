/*
 * Base for configuration tabs that show a 2D image (TabInnerImage) and a 3D image (TabOutterImage)
 * and swap them while the pointer is over a caption group. A subclass constructor sets
 * BaseImagePath and BaseImageName, then calls SetDefaultImages. Each path is built as resolved
 * folder + BaseImageName + _2D or _3D + an optional _suffix + .png. MouseEnterCommand switches to
 * the suffixed pair from a UiGroupCaption, and MouseLeaveCommand restores the plain pair. The
 * folder is re-resolved from GLOBAL_STATE on every image change, so the host type and steel mode
 * at that moment pick the image set.
 */
using System;
using System.Windows.Input;
using System.Xml.Serialization;
using RenraTo.CommonControls.UI.TreeConfiguration.Classes;
using RenraTo.Revit.FramingExtensions4D.Classes.Enums;
using RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.View;
using RenraTo.Wpf.Extensions.Base;
using RenraTo.Wpf.Extensions.EventsHandlers.WeakAction;

namespace RenraTo.Revit.FramingExtensions4D.Forms.PartConfiguration.VM.Tabs
{
    public class MouseMoveChangeImageTabBase : TreeViewTabProviderWithAddRemove
    {
        /// <summary>
        /// Passes null add and remove actions to the base, for tabs built without either action.
        /// </summary>
        public MouseMoveChangeImageTabBase() : base(null, null)
        {

        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction) : base(addTabAction, removeTabAction)
        {
        }

        public MouseMoveChangeImageTabBase(WeakAction<TreeViewTabProviderWithAddRemove> addTabAction, WeakAction<TreeViewTabProviderWithAddRemove> removeTabAction,
            WeakFunc<bool> canAddTab, WeakFunc<bool> canRemoveTab) : base(addTabAction, removeTabAction, canAddTab, canRemoveTab)
        {
        }

        ICommand _mouseEnterCommand;

        ICommand _mouseLeaveCommand;


        public int SelectedTypeTabIndex { get; set; }


        /// <summary>
        /// The image name is appended with no separator, so this folder must end in a backslash, as
        /// every subclass here does. A null value makes GetBaseImagePath throw on Contains.
        /// </summary>
        public string BaseImagePath = "";

        public string BaseImageName = "";

        /// <summary>
        /// Resets both images to the unsuffixed pair and reads the path and name at once, so call
        /// it only after setting them. Example: folder ...\Tabs\CNC\ and name CNC_Nailing_Tab1 on a
        /// standard host, not in steel mode, give CNC_Nailing_Tab1_2D.png and
        /// CNC_Nailing_Tab1_3D.png.
        /// </summary>
        public void SetDefaultImages()
        {
            SetSecondaryImage("");
            SetPrimaryImage("");
        }

        /// <summary>
        /// A null or whitespace suffix gives name_3D.png; otherwise the result is
        /// name_3D_suffix.png, e.g. suffix A gives ..._3D_A.png.
        /// </summary>
        private void SetSecondaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D_" + parameter + ".png";
            }
            else
            {
                TabOutterImage = GetBaseImagePath() + BaseImageName + "_3D.png";
            }


        }

        /// <summary>
        /// Returns BaseImagePath with its resource root swapped for the variant folder chosen by
        /// host type and steel mode. The swap is a string Replace, so a path that lacks the
        /// expected root comes back unchanged.
        /// </summary>
        private string GetBaseImagePath()
        {
            var frameFromPath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\Images";

            // Paths under NonSheathingParts have their own root and their own variant folders, so
            // they are matched against that root instead.
            if (BaseImagePath.Contains("NonSheathingParts"))
            {
                frameFromPath = "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\Images";

                // On a non-standard host, steel mode picks the FloorMetal images and any other
                // mode picks FloorWood.
                if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPE.STANDARD)
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(frameFromPath, "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorMetal");
                    }
                    else
                    {
                        return BaseImagePath.Replace(frameFromPath, "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesFloorWood");
                    }

                }
                else
                {
                    if (GLOBAL_STATE.IsSteelTool())
                    {
                        return BaseImagePath.Replace(frameFromPath, "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\NonSheathingParts\\ImagesM");
                    }
                }

                // A standard host without steel mode keeps the path as given.
                return BaseImagePath;

            }



            // The same choice applies to the common root. For example,
            // ...\Resources\Images\Tabs\CNC\ on a non-standard host in steel mode becomes
            // ...\Resources\ImagesFloorMetal\Tabs\CNC\, and otherwise
            // ...\ImagesFloorWood\Tabs\CNC\.
            if (GLOBAL_STATE.FRAME_HOST_TYPE != FRAME_HOST_TYPE.STANDARD)
            {
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(frameFromPath, "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorMetal");
                }
                else
                {
                    return BaseImagePath.Replace(frameFromPath, "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesFloorWood");
                }
            }
            else
            {
                // A standard host in steel mode uses the ImagesM root, e.g.
                // ...\Resources\ImagesM\Tabs\CNC\.
                if (GLOBAL_STATE.IsSteelTool())
                {
                    return BaseImagePath.Replace(frameFromPath, "pack://application:,,,/RenraTo.Revit.FramingExtensions4D;component\\Forms\\PartConfiguration\\Resources\\ImagesM");
                }
            }

            return BaseImagePath;

        }

        /// <summary>
        /// Mirrors SetSecondaryImage for the 2D image: name_2D.png without a suffix,
        /// name_2D_suffix.png with one.
        /// </summary>
        private void SetPrimaryImage(string parameter)
        {
            if (!string.IsNullOrWhiteSpace(parameter))
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D_" + parameter + ".png";
            }
            else
            {
                TabInnerImage = GetBaseImagePath() + BaseImageName + "_2D.png";
            }

        }



        #region Commands
        /// <summary>
        /// Created on first read and then cached; the setter lets a caller replace it. XmlIgnore
        /// keeps the command out of XML serialization of the tab.
        /// </summary>
        [XmlIgnore]
        public ICommand MouseEnterCommand
        {
            get
            {

                if (_mouseEnterCommand == null)
                {

                    _mouseEnterCommand = new RelayCommandWithRS(param => this.MouseEnter(param));
                }
                return _mouseEnterCommand;
            }
            set
            {
                _mouseEnterCommand = value;

            }
        }
        [XmlIgnore]
        public ICommand MouseLeaveCommand
        {
            get
            {

                if (_mouseLeaveCommand == null)
                {

                    _mouseLeaveCommand = new RelayCommandWithRS(param => this.MouseLeave(param));
                }
                return _mouseLeaveCommand;
            }
            set
            {
                _mouseLeaveCommand = value;

            }
        }


        /// <summary>
        /// Only a UiGroupCaption parameter changes the images; any other value, including null,
        /// leaves them as they are. DisplayImage supplies the 2D suffix and DisplayImageSecondary
        /// the 3D suffix. Each falls back to the plain image when empty or whitespace, so a group
        /// with only one suffix resets the other image. Exceptions while building paths are
        /// swallowed, leaving any image not yet reassigned as it was.
        /// </summary>
        private void MouseEnter(object param)
        {
            try
            {
                if (param is UiGroupCaption group)
                {
                    if (!string.IsNullOrWhiteSpace(group.DisplayImage))
                    {
                        SetPrimaryImage(group.DisplayImage);
                    }
                    else
                    {
                        SetPrimaryImage("");
                    }
                    if (!string.IsNullOrWhiteSpace(group.DisplayImageSecondary))
                    {
                        SetSecondaryImage(group.DisplayImageSecondary);
                    }
                    else
                    {
                        SetSecondaryImage("");
                    }

                }
            }
            catch
            {
            }

        }

        /// <summary>
        /// Ignores its parameter and returns both images to the plain pair.
        /// </summary>
        private void MouseLeave(object param)
        {
            SetDefaultImages();
        }
        #endregion
    }
}
