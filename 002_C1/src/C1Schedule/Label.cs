using System;
using System.Drawing;
using System.Security.Permissions;
using System.Runtime.Serialization;

namespace C1.C1Schedule
{
    /// <summary>
    /// Represents a label of appointment.
    /// </summary>
    [Serializable()]
    public class Label : BaseObject
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Label"/> class.
        /// </summary>
        public Label()
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Label"/> class with the specified text.
        /// </summary>
        /// <param name="text">Text of the label.</param>
        public Label(string text)
            : base(text)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Label"/> class with the specified text and menu caption.
        /// </summary>
        /// <param name="text">Text of the label.</param>
        /// <param name="menuCaption">Menu caption of the label.</param>
        public Label(string text, string menuCaption)
            : base(text, menuCaption)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="Label"/> class with the specified color, text and menu caption.
        /// </summary>
        /// <param name="color">Color of the label.</param>
        /// <param name="text">Text of the label.</param>
        /// <param name="menuCaption">Menu caption of the label.</param>
        public Label(Color color, string text, string menuCaption)
            : base(color, text, menuCaption)
        {
        }

        internal Label(Guid id, Color color, string text, string menuCaption)
            : base(color, text, menuCaption)
        {
            SetId(id);
        }

        #region ** serialization
        /// <summary>
        /// Initializes a new instance of the <see cref="Label"/> class. 
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        protected Label(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion //** serialization
    }

    /// <summary>
    /// Represents a collection of <see cref="Label"/>.
    /// </summary>
    public class LabelCollection : BaseCollection<Label>
    {
        /// <summary>
        /// Identifier of standard appointment label "None".
        /// </summary>
        public static readonly Guid NoneLabelId = new Guid("{D3F876F9-881B-478c-8594-4941B92D6424}");

        /// <summary>
        /// Initializes a new instance of the <see cref="LabelCollection"/> class.
        /// </summary>
        public LabelCollection()
            : this(null)
        {
        }

        internal LabelCollection(object owner)
            : base(owner)
        {
            LoadDefaults();
        }

        /// <summary>
        /// Initialize label collection from default values.
        /// </summary>
        public void LoadDefaults()
        {
            Clear();
            Add(new Label(NoneLabelId, PlatformIndependenceHelper.GetColor(4294967295u), "None", "None"));
            Add(new Label(new Guid("{9EFA1881-A29D-461d-BC50-E8027B12DD4C}"), PlatformIndependenceHelper.GetColor(4294948545u), "Important", "Important"));
            Add(new Label(new Guid("{DA09A26C-5AB3-460a-BD2C-E992B9E86E2B}"), PlatformIndependenceHelper.GetColor(4289774814u), "Business", "Business"));
            Add(new Label(new Guid("{7669CE0F-888C-4c50-BB4C-52E592310DDB}"), PlatformIndependenceHelper.GetColor(4288335154u), "Personal", "Personal"));
            Add(new Label(new Guid("{BF0B75A3-031C-457a-9A21-6B0C095AF673}"), PlatformIndependenceHelper.GetColor(4294309340u), "Vacation", "Vacation"));
            Add(new Label(new Guid("{002DFB0D-46D8-4b87-9B98-9B1D909B0249}"), PlatformIndependenceHelper.GetColor(4294934352u), "Deadline", "Deadline"));
            Add(new Label(new Guid("{622D42F6-B114-4118-959A-E057DDD5C87E}"), PlatformIndependenceHelper.GetColor(4294958765u), "Must Attend", "Must Attend"));
            Add(new Label(new Guid("{4AF15A3D-5D2E-4a3d-A3A0-F889DD7D3CAF}"), PlatformIndependenceHelper.GetColor(4278255615u), "Travel Required", "Travel Required"));
            Add(new Label(new Guid("{3AD374E6-D019-4dc8-BC80-3B40DF854F3B}"), PlatformIndependenceHelper.GetColor(4293847210u), "Needs Preparation", "Needs Preparation"));
            Add(new Label(new Guid("{DE9AEF44-72B3-4787-97B8-FB6BC4AFF6A0}"), PlatformIndependenceHelper.GetColor(4292714717u), "Birthday", "Birthday"));
            Add(new Label(new Guid("{79DC5773-4DA2-465c-8CA0-A5842014D01A}"), PlatformIndependenceHelper.GetColor(4289781990u), "Anniversary", "Anniversary"));
            Add(new Label(new Guid("{49A25D47-AFB1-4128-802C-371BFB18E65C}"), PlatformIndependenceHelper.GetColor(4294956800u), "Phone Call", "Phone Call"));
        }
    }

    /// <summary>
    /// Represents a list of <see cref="Label"/>
    /// </summary>
    public class LabelList : BaseList<Label>
    {
        // collection constructor
        internal LabelList(LabelCollection owner)
            : base(owner)
        {
        }

        // clone constructor
        internal LabelList(LabelList list)
            : base(list)
        {
        }

        /// <summary>
        /// Owner collection of object  
        /// </summary>
        internal LabelCollection Owner
        {
            get
            {
                return (LabelCollection)_owner;
            }
        }
    }
}
