/*
 * Stores a named item with a picture, which list views show as a small thumbnail and detail views
 * as an editable picture.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System.Drawing;
using DevExpress.Xpo.Metadata;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module {
  [DefaultClassOptions()]
  public class CreditAgencyResultType : BaseObject {
    private string name;
    public CreditAgencyResultType(Session session) : base(session) { }
    public string Name {
      get { return name; }
      set { SetPropertyValue<string>("Name", ref name, value); }
    }
    private Image image;
    /// <summary>
    /// ImageValueConverter turns the Image into a storable value, and the unlimited size lets the
    /// column hold an image of any length; list views draw it 16 pixels high.
    /// </summary>
    [ValueConverter(typeof(ImageValueConverter))][ImageEditor(ListViewImageEditorMode = ImageEditorMode.PictureEdit, ListViewImageEditorCustomHeight = 16, DetailViewImageEditorMode = ImageEditorMode.PictureEdit)][Size(SizeAttribute.Unlimited)][VisibleInListView(true)]public Image Image {
      get { return image; }
      set { SetPropertyValue<Image>("Image", ref image, value); }
    }
  }
}
