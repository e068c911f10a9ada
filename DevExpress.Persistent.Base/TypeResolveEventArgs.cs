using System;

namespace DevExpress.Persistent.Base {
    /// <summary>
    /// The arguments of a TypeResolveEventHandler.
    /// </summary>
    public class TypeResolveEventArgs : EventArgs {
    }
}
