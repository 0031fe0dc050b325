using System;
using System.ComponentModel;
using Foundation;
using ObjCRuntime;

namespace aText.Mac
{
    [Register ("KNTreeItem", true)]
    public class KNTreeItem : NSObject
    {
        const string selItems = "Items";
        const string selOrder = "Order";
        const string selIsExpanded = "isExpanded";
        const string selSetItems_ = "setItems:";
        const string selSetOrder_ = "setOrder:";
        const string selSort = "sort";

        static readonly IntPtr selItemsHandle = Selector.GetHandle (selItems);
        static readonly IntPtr selOrderHandle = Selector.GetHandle (selOrder);
        static readonly IntPtr selIsExpandedHandle = Selector.GetHandle (selIsExpanded);
        static readonly IntPtr selSetItems_Handle = Selector.GetHandle (selSetItems_);
        static readonly IntPtr selSetOrder_Handle = Selector.GetHandle (selSetOrder_);
        static readonly IntPtr selSortHandle = Selector.GetHandle (selSort);
        static readonly IntPtr class_ptr = Class.GetHandle ("KNTreeItem");

        object itemsRef;

        public override IntPtr ClassHandle {
            get { return class_ptr; }
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        [Export ("init")]
        public KNTreeItem () : base (NSObjectFlag.Empty)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
            IntPtr initSelector = Selector.GetHandle ("init");
            if (IsDirectBinding)
                InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSend (Handle, initSelector), "init");
            else
                InitializeHandle (ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, initSelector), "init");
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected KNTreeItem (NSObjectFlag t) : base (t)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
        }

        [EditorBrowsable (EditorBrowsableState.Advanced)]
        protected internal KNTreeItem (IntPtr handle) : base (handle)
        {
            IsDirectBinding = GetType ().Assembly == ApiDefinitions.Messaging.this_assembly;
        }

        [Export ("isExpanded")]
        public virtual bool IsExpanded()
        {
            if (IsDirectBinding)
                return ApiDefinitions.Messaging.bool_objc_msgSend (Handle, selIsExpandedHandle);
            return ApiDefinitions.Messaging.bool_objc_msgSendSuper (SuperHandle, selIsExpandedHandle);
        }

        [Export ("sort")]
        public virtual void Sort ()
        {
            if (IsDirectBinding)
                ApiDefinitions.Messaging.void_objc_msgSend (Handle, selSortHandle);
            else
                ApiDefinitions.Messaging.void_objc_msgSendSuper (SuperHandle, selSortHandle);
        }

        public virtual NSMutableArray<KNTreeItem> Items {
            [Export ("Items", ArgumentSemantic.Assign)]
            get {
                IntPtr result = IsDirectBinding
                    ? ApiDefinitions.Messaging.IntPtr_objc_msgSend (Handle, selItemsHandle)
                    : ApiDefinitions.Messaging.IntPtr_objc_msgSendSuper (SuperHandle, selItemsHandle);
                var items = Runtime.GetNSObject<NSMutableArray<KNTreeItem>> (result);
                MarkDirty ();
                itemsRef = items;
                return items;
            }
            [Export ("setItems:", ArgumentSemantic.Assign)]
            set {
                IntPtr valueHandle = value.GetNonNullHandle ("value");
                if (IsDirectBinding)
                    ApiDefinitions.Messaging.void_objc_msgSend_IntPtr (Handle, selSetItems_Handle, valueHandle);
                else
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_IntPtr (SuperHandle, selSetItems_Handle, valueHandle);
                MarkDirty ();
                itemsRef = value;
            }
        }

        public virtual int Order {
            [Export ("Order")]
            get {
                if (IsDirectBinding)
                    return ApiDefinitions.Messaging.int_objc_msgSend (Handle, selOrderHandle);
                return ApiDefinitions.Messaging.int_objc_msgSendSuper (SuperHandle, selOrderHandle);
            }
            [Export ("setOrder:")]
            set {
                if (IsDirectBinding)
                    ApiDefinitions.Messaging.void_objc_msgSend_int (Handle, selSetOrder_Handle, value);
                else
                    ApiDefinitions.Messaging.void_objc_msgSendSuper_int (SuperHandle, selSetOrder_Handle, value);
            }
        }

        protected override void Dispose (bool disposing)
        {
            base.Dispose (disposing);
            if (Handle == IntPtr.Zero)
                itemsRef = null;
        }
    }
}
