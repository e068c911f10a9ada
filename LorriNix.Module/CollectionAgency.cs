/*
 * Stores a collection agency as a Party with a name, website and email, and links it one-to-many
 * to credit disputes. A new agency gets two fresh Address objects in its own session. The setters
 * call OnChanged on every assignment, even when the value is unchanged.
 */
using System.ComponentModel;
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using DevExpress.Persistent.BaseImpl;
namespace LorriNix.Module {
  [DefaultClassOptions()]
  public class CollectionAgency : Party {
    private string name;
    private string website;
    private string email;
    public CollectionAgency(Session session) : base(session) { }
    /// <summary>
    /// XPO calls this only for newly created objects, not for ones loaded from the database, so
    /// stored addresses are never replaced here.
    /// </summary>
    public override void AfterConstruction() {
      Address1 = new Address(Session);
      Address2 = new Address(Session);
    }

    public string Name {
      get { return name; }
      set {
        name = value;
        OnChanged("Name");
      }
    }

    public string Website {
      get { return website; }
      set {
        website = value;
        OnChanged("Website");
      }
    }

    public string Email {
      get { return email; }
      set {
        email = value;
        OnChanged("Email");
      }
    }
    /// <summary>
    /// The association name must match the one on the CreditDispute side; GetCollection loads the
    /// related disputes through that pairing.
    /// </summary>
    [Association("CollectionAgencyCreditDispute")]
    public XPCollection<CreditDispute> CreditDisputes {
      get { return GetCollection<CreditDispute>("CreditDisputes"); }
    }

    /// <summary>
    /// Returns the raw name field, so an agency with no name shows as null.
    /// </summary>
    public override string DisplayName {
      get {
        return name;
      }
    }
  }
}
