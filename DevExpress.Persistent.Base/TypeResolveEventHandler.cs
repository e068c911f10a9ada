/*
 * Declares the handler signature that takes a sender and TypeResolveEventArgs and returns a Type.
 */
using System;
using DevExpress.Xpo;
using DevExpress.Persistent.Base;
using DevExpress.ExpressApp;

namespace DevExpress.Persistent.Base {
    public delegate Type TypeResolveEventHandler(object sender, TypeResolveEventArgs args);
}
