/*
 * Shared registry that maps simple type names to Form subclasses and creates new forms from those
 * names.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Pelvirel.Valvestar.Core.Controllers {
  public sealed class FormsProxy {
    private static readonly FormsProxy _instance;
    private Dictionary<string, Type> _forms;

    private FormsProxy() {
      _forms = new Dictionary<string, Type>();
    }

    public static FormsProxy Instance { get { return _instance; } }

    static FormsProxy() {
      _instance = new FormsProxy();
    }

    public void Add(Type type) {
      if (!type.IsSubclassOf(typeof(Form))) {
        throw new ArgumentException();
      }

      // Adding the same type again is ignored, but a different type with the same Name makes
      // Dictionary.Add throw.
      if (!_forms.ContainsValue(type)) {
        _forms.Add(type.Name, type);
      }

    }

    public Form Create(string name) {
      if (!_forms.ContainsKey(name)) {
        throw new ArgumentOutOfRangeException();
      }

      // The registered type needs a public parameterless constructor.
      return (Form)Activator.CreateInstance(_forms[name]);
    }
  }
}
