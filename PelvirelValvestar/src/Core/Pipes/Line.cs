using System;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;
using Pelvirel.Valvestar.Core.Collections;
using Pelvirel.Valvestar.Core.Dictionary;
using Pelvirel.Valvestar.Core.Profiles;
using Pelvirel.Valvestar.Core.Sizings;
using Pelvirel.Valvestar.Core.Units;
using Pelvirel.Valvestar.Core.Utility;
using System.Windows.Forms;
using Pelvirel.Valvestar.StateManagement;

namespace Pelvirel.Valvestar.Core.Pipes
{
    /// <summary>
    /// Base of pipe lines; every input change marks the line dirty, recalculates it at once and
    /// notifies the owning sizing.
    /// </summary>
    [Serializable]
    [XmlInclude(typeof(InletLine))]
    public abstract class Line : StatefulObject
    {
        #region private variables

        // line length
        private readonly Units.Length _length;

        // inner diameter of the pipe
        private readonly Units.Diameter _innerDiameter;

        // friction coefficient
        private readonly ItemWithoutUnit _roughhess;

        // is line dirty i.e. must be recalculated
        private bool _isDirty;

        // friction coefficient
        private readonly ItemWithoutUnit _lambda;

        // local resistance of a straight line part
        private readonly ItemWithoutUnit _resistanceOfStraightLine;

        // local resistance of pipeline components 
        private readonly ItemWithoutUnit _resistanceOfPipeComponents;

        // local resistance of complete line
        private readonly ItemWithoutUnit _resistanceOfCompleteLine;

        // local resistance of a straight line that is permitted in terms of available pressure 
        private readonly ItemWithoutUnit _permittedResistance;

        // the standard against which calculation is performed
        private Standard _calcStd;

        // maximal length of a straight pipe given input data
        private readonly Units.Length _maximumLengthOfStraightLine;

        // maximal length of a straight pipe without any specific components (fittings, bends, valves, inline hydraulic controllers...)
        private readonly Units.Length _maximumLengthOfStraightLineWithoutComponents;

        // the minimum inner pipe diameter with which the line can be made
        private readonly Units.Diameter _minimumDiameter;

        // all specific pipe components by which the pipe is build
        private readonly GenericCollection<PipeComponentOld> _pipeComponents;

        // elevation difference between the starting and the end points of this line 
        private readonly Units.Length _h;

        /// <summary>
        /// Owner sizing to notify if changes happen
        /// </summary>
        private Sizing _parentSizing;

        #endregion

        [XmlIgnore]
        public bool IsDirty
        {
            get
            {
                return _isDirty;
            }
            set
            {
                _isDirty = value;
            }
        }

        /// <summary>
        /// Creates an instance of the <see cref="Line"/> type.
        /// </summary>
        /// <param name="calcStd">The standard against which calculation is performed</param>
        /// <param name="unitsStd">The units standard</param>
        protected Line(Standard calcStd, UnitsByStandard unitsStd)
        {
            this._calcStd = calcStd;

            this.IsDirty = true;

            // Units come from the current profile, so the profile must be loaded before any line
            // is created.
            UnitsInfo unitsInfo = Profiles.Profile.CurrentProfile.Options.UnitsInfo[unitsStd];

            _length = new Units.Length(double.NaN, unitsInfo.Length.Unit);

            _innerDiameter = new Units.Diameter(double.NaN, unitsInfo.Diameter.Unit);

            // Roughness starts at 0.07 while other values start as NaN until set or calculated.
            _roughhess = new ItemWithoutUnit(0.07);

            _lambda = new ItemWithoutUnit(double.NaN);

            _resistanceOfStraightLine = new ItemWithoutUnit(double.NaN);

            _resistanceOfPipeComponents = new ItemWithoutUnit(double.NaN);

            _resistanceOfCompleteLine = new ItemWithoutUnit(double.NaN);

            _permittedResistance = new ItemWithoutUnit(double.NaN);

            _maximumLengthOfStraightLine = new Units.Length(double.NaN, unitsInfo.Length.Unit);

            _maximumLengthOfStraightLineWithoutComponents = new Units.Length(double.NaN, unitsInfo.Length.Unit);

            _minimumDiameter = new Units.Diameter(double.NaN, unitsInfo.Diameter.Unit);

            _pipeComponents = new GenericCollection<PipeComponentOld>();

            _h = new Units.Length(double.NaN, unitsInfo.Length.Unit);

            // Change events are attached here; SubscribeEvents(false) must be called with the same
            // items to detach them, since the fields are readonly and never replaced.
            SubscribeEvents(true);
        }

        internal void SubscribeEvents(bool subscribe)
        {
            if (subscribe)
            {
                this._length.Changed += ItemChanged;
                this._innerDiameter.Changed += ItemChanged;
                this._roughhess.Changed += ItemChanged;
                _h.Changed += ItemChanged;

                this._pipeComponents.Inserted += PipeComponentsInserted;
                this._pipeComponents.Removed += PipeComponentsRemoved;
            }
            else
            {
                this._length.Changed -= ItemChanged;
                this._innerDiameter.Changed -= ItemChanged;
                this._roughhess.Changed -= ItemChanged;
                _h.Changed -= ItemChanged;

                this._pipeComponents.Inserted -= PipeComponentsInserted;
                this._pipeComponents.Removed -= PipeComponentsRemoved;
            }
        }

        #region public properties

        /// <summary>
        /// Gets or sets the length of the line.
        /// </summary>
        /// <seealso cref="Length"/>
        public Units.Length Length
        {
            get
            {
                return _length;
            }
            set
            {
                // Values are copied into the existing item rather than replacing it, keeping the
                // event subscriptions.
                _length.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets or sets the inner diameter of the line
        /// </summary>
        /// <seealso cref="Diameter"/>
        public Units.Diameter InnerDiameter
        {
            get
            {
                return _innerDiameter;
            }
            set
            {
                _innerDiameter.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets or sets the roughness of the line
        /// </summary>
        public ItemWithoutUnit Roughness
        {
            get
            {
                return _roughhess;
            }
            set
            {
                _roughhess.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets the friction coefficient of the line
        /// </summary>
        public ItemWithoutUnit Lambda
        {
            get
            {
                return _lambda;
            }
        }

        /// <summary>
        /// Gets or sets the local resistance of the straight-line part of the line
        /// </summary>
        public ItemWithoutUnit ResistanceOfStraightLine
        {
            get
            {
                return _resistanceOfStraightLine;
            }
            set
            {
                _resistanceOfStraightLine.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets or sets the resistance of the pipe's components
        /// </summary>
        public ItemWithoutUnit ResistanceOfPipeComponents
        {
            get
            {
                return _resistanceOfPipeComponents;
            }
            set
            {
                _resistanceOfPipeComponents.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets or sets the resistance of the line
        /// </summary>
        public ItemWithoutUnit ResistanceOfCompleteLine
        {
            get
            {
                return _resistanceOfCompleteLine;
            }
            set
            {
                _resistanceOfCompleteLine.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets or sets the permitted resistance of the line
        /// </summary>
        public ItemWithoutUnit PermitedResistance
        {
            get
            {
                return _permittedResistance;
            }
            set
            {
                _permittedResistance.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets or sets the maximum length of a straight portion of the line
        /// </summary>
        public Units.Length MaximumLengthOfStraightLine
        {
            get
            {
                return _maximumLengthOfStraightLine;
            }
            set
            {
                _maximumLengthOfStraightLine.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets or sets the maximum length of a straight portion of the line without components
        /// </summary>
        public Units.Length MaximumLengthOfStraightLineWithoutComponents
        {
            get
            {
                return _maximumLengthOfStraightLineWithoutComponents;
            }
            set
            {
                _maximumLengthOfStraightLineWithoutComponents.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets or sets the minimum allowed diameter of the line
        /// </summary>
        public virtual Units.Diameter MinimumDiameter
        {
            get
            {
                return _minimumDiameter;
            }
            set
            {
                _minimumDiameter.AssignEntity(value);
            }
        }

        /// <summary>
        /// Gets the components of the line
        /// </summary>
        /// <seealso cref="BendOld"/>
        /// <seealso cref="ComponentWithZeta"/>
        /// <seealso cref="StraightLineOld"/>
        public GenericCollection<PipeComponentOld> PipeComponents
        {
            get
            {
                return _pipeComponents;
            }
        }

        [SuppressMessage("Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults", MessageId = "PipeComponents.Remove(System.Object)"), SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "1")]
        public void RemoveComponent(string uniqueId)
        {
            // Removes only the first component with that id; the loop stops right away because
            // changing the collection during enumeration would break it.
            foreach (PipeComponentOld item in PipeComponents)
            {
                if (item.UniqueId != uniqueId)
                {
                    continue;
                }
                PipeComponents.Remove(item);
                break; // no need to continue enumeration
            }
        }

        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0")]
        private void PipeComponentsRemoved(int index, Object value)
        {
            OnContentChanged();
        }

        private void PipeComponentsInserted(int index, Object value)
        {
            this.OnContentChanged();
        }

        /// <summary>
        /// Gets or sets the standard against which the calculation is performed
        /// </summary>
        public Standard Standard
        {
            get
            {
                return _calcStd;
            }
            set
            {
                // Assigning the same standard does nothing, avoiding a needless recalculation.
                if (_calcStd == value)
                {
                    return;
                }
                this._calcStd = value;

                this.OnContentChanged();
            }
        }

        /// <summary>
        /// Elevation difference between the starting and the end points of this line 
        /// </summary>
        public Units.Length H
        {
            get
            {
                return _h;
            }
            set
            {
                _h.AssignEntity(value);
            }
        }
        

        #endregion

        #region methods

        // content of the pipe changed
        protected void OnContentChanged()
        {
            // Marks dirty, recalculates, updates state and only then notifies the sizing, so the
            // sizing sees final values.
            this.IsDirty = true;

            Calculate();

            this.UpdateState();

            if (_parentSizing != null)
            {
                _parentSizing.NotifyChange(this, SizingChangeKind.Content);
            }
        }

        // calculates the line
        protected internal abstract void Calculate();

        //run when any of ValveStar items has changed
        protected void ItemChanged(object sender, EventArgs e)
        {
            OnContentChanged();
        }
        #endregion
    
        [XmlIgnore]
        public virtual Sizing ParentSizing
        {
            get
            {
                return _parentSizing;
            }
            set
            {
                // Reassigning the same sizing is ignored; a new one marks the line dirty but does
                // not recalculate.
                if (object.ReferenceEquals(value, _parentSizing))
                {
                    return;
                }
                this._parentSizing = value;

                this.IsDirty = true;
            }
        }

        public void Recalculate()
        {
            // Forces a full recalculation even when nothing changed, without notifying the sizing.
            this.IsDirty = true;
            this.Calculate();
        }

        #region images list
        private static readonly ImageList Icons;

        static Line()
        {
            Assembly asm = Assembly.GetExecutingAssembly();

            // The image order defines IconIndex values, so inserting or reordering entries changes
            // which icon each component shows.
            Icons = new ImageList();

            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes1.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes2.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes3.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes4.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes5.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes6.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes7.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes8.bmp"));
            // The same bitmap is added twice, so two consecutive indexes show the same image and
            // later indexes keep their positions.
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes0.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes0.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes9.bmp"));
            Icons.Images.Add(ImageUtil.GetTransparentBitmap(asm, "Pelvirel.Valvestar.Core.Pipes.Icons.Pipes10.bmp"));
        }

        /// <summary>
        /// Returns the image list with pipes icons
        /// </summary>
        public static ImageList GetPipeIconsImageList()
        {
            return Icons;
        }

        #endregion
    }
}
