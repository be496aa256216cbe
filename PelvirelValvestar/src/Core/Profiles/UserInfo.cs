/*
 * Holds a profile's user details: name, alias, e-mail, approver and phone data. DefaultUser builds
 * a new instance on every call with the name Default user and the alias default, the pair that
 * Profile.GetPathToProjects looks for, ignoring case, when it finds the default user's profile.
 * Reset assigns this instance to a profile.
 */
using System;

namespace Pelvirel.Valvestar.Core.Profiles
{
   #region Class UserInfo

   /// <summary>
   /// Represents information about a user
   /// </summary>
   [Serializable]
   public sealed class UserInfo : CanCopy
   {
      #region Private Fields

      private string _name;
      private string _alias;
      private string _email;
      private string _approvedBy;
      private PhoneInfo _phones;

      #endregion

      #region Public Properties

      public string Name
      {
         get { return _name; }
         set { _name = value; }
      }

      public string Alias
      {
         get { return _alias; }
         set { _alias = value; }
      }

      public PhoneInfo Phones
      {
         get { return _phones; }
         set { _phones = value; }
      }

      public string Email
      {
         get { return _email; }
         set { _email = value; }
      }

      public string ApprovedBy
      {
         get { return _approvedBy; }
         set { _approvedBy = value; }
      }

      /// <summary>
      /// Returns a new object each time, so changing the returned user does not alter the defaults;
      /// e-mail and approver start empty rather than null.
      /// </summary>
      public static UserInfo DefaultUser
      {
         get
         {
            return new UserInfo
                      {
                         Name = "Default user",
                         Alias = "default",
                         Email = string.Empty,
                         ApprovedBy = string.Empty,
                         Phones = PhoneInfo.DefaultPhones
                      };
         }
      }

      #endregion
   }

   #endregion
}
