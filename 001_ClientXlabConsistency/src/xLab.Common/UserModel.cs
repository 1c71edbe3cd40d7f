/*
 * Loads and saves xLab users and their facility links in the xlab database. Read fetches one user
 * row, parses its acl into a PermissionList, marks the user Update, and then loads its uts rows,
 * also marked Update. InsertOrUpdate uses Status to choose between INSERT and UPDATE for the user
 * row. It then inserts only the links still marked Create and switches each to Update; no link is
 * removed here.
 */
using MySqlClient;

using System.Data;

using WebPortal.Types;

using xEngine.Framework;

using xLab.Enums;

namespace xLab.Common
{
	/// <summary>
	/// xLab users (table users) and their facility links (table uts).
	/// </summary>
	public static class UserModel
	{
		/// <summary>
		/// The constant ends with WHERE, so callers append only the condition. UPassword is not
		/// selected, so a user that was read has a null Password.
		/// </summary>
		private const string SelectUser = "SELECT UID, ucode, UFname, ULname, ULogin, wplogin, ugroup, ustartup, facility, uDNU, permissions AS acl FROM users WHERE ";

		/// <summary>
		/// The user with this code, or null.
		/// </summary>
		public static UserDto ReadUser( string ucode_ )
		{
			return Read( "ucode = @key", ucode_ );
		}

		/// <summary>
		/// The user with this id; null for a null id or no such user.
		/// </summary>
		public static UserDto FromId( int? uid_ )
		{
			return uid_.HasValue ? Read( "UID = @key", uid_ ) : null;
		}

		private static UserDto Read( string where_, object key_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy() )
			{
				// @key holds a string for the code lookup and an int for the id lookup.
				mcp.SetAndAdd( "@key", key_ );
				DataTable dt = mcp.DtQuery( SelectUser + where_ );

				if( dt.Rows.Count == 0 )
					return null;

				// The permissions AS acl column matches no property, so ConvertToList skips it.
				// FromAcl parses it instead: " a, b,a" gives [a, b].
				UserDto user = dt.ConvertToList<UserDto>()[ 0 ];
				user.Permissions = WebPortalUser.PermissionList.FromAcl( dt.Rows[ 0 ].ToDbString( "acl" ) );
				user.Status = eStatus.Update;

				// The parameters are cleared so the links query carries only @uid.
				mcp.ClearParameters();
				mcp.SetAndAdd( "@uid", user.UID );
				user.userToFacility = mcp.DtQuery( "SELECT facility FROM uts WHERE uid = @uid ORDER BY facility" ).ConvertToList<UserToFacility>();
				user.userToFacility.ForEach( utf => utf.Status = eStatus.Update );

				return user;
			}
		}

		/// <summary>
		/// Inserts the user when its Status is Create (setting UID) and updates it otherwise, then
		/// adds the facility links whose Status is Create.
		/// </summary>
		public static void InsertOrUpdate( UserDto user_ )
		{
			using( MySqlClientProxy mcp = new MySqlClientProxy() )
			{
				mcp.SetAndAdd( "@UID", user_.UID );
				mcp.SetAndAdd( "@ucode", user_.ucode );
				mcp.SetAndAdd( "@UFname", user_.UFname );
				mcp.SetAndAdd( "@ULname", user_.ULname );
				mcp.SetAndAdd( "@ULogin", user_.ULogin );
				// An empty password is sent as NULL. The UPDATE's COALESCE then keeps the stored
				// UPassword, while an INSERT stores NULL. Because the salt is random, the same
				// password encrypts differently on each save.
				mcp.SetAndAdd( "@UPassword", string.IsNullOrEmpty( user_.Password ) ? null : Crypto.EncryptStringAES( user_.Password, QSCommonEnv.PasswordPhrase2 ) );
				mcp.SetAndAdd( "@wplogin", user_.wplogin );
				mcp.SetAndAdd( "@ugroup", user_.ugroup );
				mcp.SetAndAdd( "@ustartup", user_.ustartup );
				mcp.SetAndAdd( "@facility", user_.facility );
				mcp.SetAndAdd( "@uDNU", user_.uDNU );
				// A null Permissions list is sent as NULL.
				mcp.SetAndAdd( "@permissions", user_.Permissions?.Serialize() );

				if( user_.Status == eStatus.Create )
				{
					// UID must be set here because the link inserts below use it.
					user_.UID = mcp.Insert( "INSERT INTO users (ucode, UFname, ULname, ULogin, UPassword, wplogin, ugroup, ustartup, facility, uDNU, permissions)\r\n"
						+ "VALUES (@ucode, @UFname, @ULname, @ULogin, @UPassword, @wplogin, @ugroup, @ustartup, @facility, @uDNU, @permissions)" );
					user_.Status = eStatus.Update;
				}
				else
					mcp.Update( "UPDATE users SET ucode = @ucode, UFname = @UFname, ULname = @ULname, ULogin = @ULogin,\r\n"
						+ "    UPassword = COALESCE(@UPassword, UPassword), wplogin = @wplogin, ugroup = @ugroup, ustartup = @ustartup,\r\n"
						+ "    facility = @facility, uDNU = @uDNU, permissions = @permissions\r\n"
						+ "WHERE UID = @UID" );

				// Links that were read are marked Update, so repeated calls add only the new links
				// and do not create duplicates.
				foreach( UserToFacility utf in user_.userToFacility.FindAll( u => u.Status == eStatus.Create ) )
				{
					mcp.ClearParameters();
					mcp.SetAndAdd( "@uid", user_.UID );
					mcp.SetAndAdd( "@facility", utf.facility );
					mcp.Insert( "INSERT INTO uts (uid, facility) VALUES (@uid, @facility)" );
					utf.Status = eStatus.Update;
				}
			}
		}
	}
}
