/*
 * Stores a credit agency as a Party with contact details, a short code, an agency type and a
 * default flag. Only newly created agencies get two fresh Address objects in their session. The
 * first three setters always raise a change, while the last three notify only when the value
 * differs.
 */
using DevExpress.Xpo;
using DevExpress.Data.Filtering;
using DevExpress.ExpressApp;
using DevExpress.ExpressApp.Model;
using DevExpress.Persistent.Base;
using System.ComponentModel;
using DevExpress.Persistent.BaseImpl;

namespace LorriNix.Module {
  [DefaultClassOptions()]
  public class CreditAgency : Party {
    private string name;
    private string website;
    private string email;
    private string shortName;
    private AgencyType agencyType;
    private bool isDefault;
    public CreditAgency(Session session) : base(session) { }
    /// <summary>
    /// Runs only when XPO creates a new object, never when one is loaded, so saved addresses stay
    /// as they are.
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
    /// The code a new dispute looks its agency address up by: EQF, EXP or TU.
    /// </summary>
    public string ShortName {
      get { return shortName; }
      // SetPropertyValue compares the old and new value and raises a change only when they differ,
      // unlike the OnChanged setters above.
      set { SetPropertyValue<string>("ShortName", ref shortName, value); }
    }

    public AgencyType AgencyType {
      get { return agencyType; }
      set {
        SetPropertyValue<AgencyType>("AgencyType", ref agencyType, value);}
    }

    /// <summary>
    /// Setting this flag leaves the flags of other agencies untouched.
    /// </summary>
    public bool IsDefault {
      get { return isDefault; }
      set {
        SetPropertyValue<bool>("IsDefault", ref isDefault, value);}
    }

    /// <summary>
    /// Uses the full name field rather than ShortName.
    /// </summary>
    public override string DisplayName {
      get {
        return name;
      }
    }
  }
}
