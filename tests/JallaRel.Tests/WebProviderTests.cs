/*
 * Runs each ASP.NET provider of JallaRel.PostgreSql against the shared test database. The static
 * constructor loads the provider schema once, and each test instance gets a fresh application name
 * that Config puts into every provider configuration, so rows left by earlier tests and runs do
 * not interfere. Users that a membership provider creates are then found by the role and profile
 * providers that share the same application name. The site map and web event tests also read or
 * write their tables directly over TestDatabase connections.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.Configuration.Provider;
using System.Data.Common;
using System.IO;
using System.Web;
using System.Web.Management;
// Mono's System.Web has no health monitoring: the providers use the stand-in of stubs/AspNet
using WebBaseEvent = JallaRel.Common.Web.Providers.WebBaseEvent;
using System.Web.Security;
using System.Web.SessionState;
using JallaRel.PostgreSql;
using JallaRel.PostgreSql.Web.Providers;
using Xunit;

namespace JallaRel.Tests
{
	/// <summary>
	/// The ASP.NET providers, each configured through Initialize as web.config would, on
	/// the schema of src/JallaRel.PostgreSql/sql. Every test uses its own application name.
	/// </summary>
	public class WebProviderTests
	{
		static WebProviderTests()
		{
			// Once Mono's System.Web has read its configuration, every later configuration read of
			// the process comes from the web configuration: the factories that the test project's
			// App.config registers are read first.
			DbProviderFactories.GetFactoryClasses();
			// Walks up from the output directory until the repository's
			// src/JallaRel.PostgreSql/sql folder appears; if it is never found, GetDirectoryName
			// eventually returns null and Path.Combine throws.
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "src", "JallaRel.PostgreSql", "sql")))
			{
				// The trailing separator is trimmed first because GetDirectoryName of "a/b/"
				// returns "a/b", which would leave the loop on the same folder.
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			}
			// The whole script file goes to the server as a single command text.
			TestDatabase.Execute(File.ReadAllText(Path.Combine(dir, "src", "JallaRel.PostgreSql", "sql", "aspnet_providers.sql")));
		}

		/// <summary>
		/// xUnit creates a new instance for each test, so each test gets its own name; format "N"
		/// gives 32 hex digits with no hyphens.
		/// </summary>
		private readonly string applicationName = "/webprov-" + Guid.NewGuid().ToString("N");

		/// <summary>
		/// Reads pairs as alternating key and value on top of the two defaults, so Config("buffer",
		/// "false") yields three keys; an odd count throws at pairs[i + 1].
		/// </summary>
		private NameValueCollection Config(params string[] pairs)
		{
			NameValueCollection config = new NameValueCollection();
			config.Add("connectionString", TestDatabase.ConnectionString);
			config.Add("applicationName", applicationName);
			for (int i = 0; i < pairs.Length; i += 2)
			{
				config.Add(pairs[i], pairs[i + 1]);
			}
			return config;
		}

		private PgSqlMembershipProvider Membership()
		{
			PgSqlMembershipProvider provider = new PgSqlMembershipProvider();
			// The loosened settings let "secret12" pass: no question and answer are needed and no
			// non-alphanumeric character is required.
			provider.Initialize("membership", Config("requiresQuestionAndAnswer", "false", "minRequiredNonalphanumericCharacters", "0"));
			return provider;
		}

		[Fact]
		public void MembershipCreatesValidatesAndChangesPassword()
		{
			PgSqlMembershipProvider provider = Membership();
			MembershipCreateStatus status;
			MembershipUser user = provider.CreateUser("Alice", "secret12", "alice@example.org", null, null, true, null, out status);
			Assert.Equal(MembershipCreateStatus.Success, status);
			Assert.Equal("Alice", user.UserName);
			Assert.IsType<Guid>(user.ProviderUserKey);

			// "alice" validates against the user created as "Alice", so lookups ignore case, while
			// GetUser still returns the name as it was stored.
			Assert.True(provider.ValidateUser("alice", "secret12"));
			Assert.False(provider.ValidateUser("alice", "wrong"));
			Assert.True(provider.ChangePassword("Alice", "secret12", "newsecret"));
			Assert.False(provider.ValidateUser("Alice", "secret12"));
			Assert.True(provider.ValidateUser("Alice", "newsecret"));
			Assert.Equal("Alice", provider.GetUser(user.ProviderUserKey, false).UserName);
		}

		[Fact]
		public void MembershipRefusesDuplicateUserNameAndEmail()
		{
			PgSqlMembershipProvider provider = Membership();
			MembershipCreateStatus status;
			provider.CreateUser("bob", "secret12", "bob@example.org", null, null, true, null, out status);
			Assert.Equal(MembershipCreateStatus.Success, status);

			// Duplicates are caught without regard to case for both the user name and the email;
			// CreateUser then returns null and reports the reason in status.
			Assert.Null(provider.CreateUser("BOB", "secret12", "other@example.org", null, null, true, null, out status));
			Assert.Equal(MembershipCreateStatus.DuplicateUserName, status);
			Assert.Null(provider.CreateUser("carol", "secret12", "Bob@example.org", null, null, true, null, out status));
			Assert.Equal(MembershipCreateStatus.DuplicateEmail, status);
		}

		[Fact]
		public void MembershipLocksOutAfterMaxInvalidAttempts()
		{
			PgSqlMembershipProvider provider = new PgSqlMembershipProvider();
			provider.Initialize("membership", Config("requiresQuestionAndAnswer", "false", "minRequiredNonalphanumericCharacters", "0", "maxInvalidPasswordAttempts", "2"));
			MembershipCreateStatus status;
			provider.CreateUser("ida", "secret12", "ida@example.org", null, null, true, null, out status);

			// With maxInvalidPasswordAttempts at 2, the second wrong password locks the account,
			// and even the right password then fails until UnlockUser runs.
			Assert.False(provider.ValidateUser("ida", "wrong"));
			Assert.False(provider.ValidateUser("ida", "wrong"));
			Assert.True(provider.GetUser("ida", false).IsLockedOut);
			Assert.False(provider.ValidateUser("ida", "secret12"));
			Assert.True(provider.UnlockUser("ida"));
			Assert.True(provider.ValidateUser("ida", "secret12"));
		}

		[Fact]
		public void InitializeRejectsMissingConnectionStringAndUnknownAttribute()
		{
			NameValueCollection config = Config();
			config.Remove("connectionString");
			// A missing connectionString must be refused, and an unrecognised attribute must be
			// refused with its name in the message.
			Assert.Throws<ProviderException>(() => new PgSqlRoleProvider().Initialize("roles", config));

			ProviderException e = Assert.Throws<ProviderException>(() => new PgSqlMembershipProvider().Initialize("membership", Config("colour", "blue")));
			Assert.Contains("colour", e.Message);
		}

		[Fact]
		public void RolesAddCheckAndRemoveUsers()
		{
			MembershipCreateStatus status;
			// The user is created through a membership provider with the same application name,
			// which is how the role provider can find erin.
			Membership().CreateUser("erin", "secret12", "erin@example.org", null, null, true, null, out status);
			PgSqlRoleProvider roles = new PgSqlRoleProvider();
			roles.Initialize("roles", Config());

			roles.CreateRole("Editors");
			Assert.True(roles.RoleExists("editors"));
			roles.AddUsersToRoles(new[] { "erin" }, new[] { "Editors" });
			Assert.True(roles.IsUserInRole("Erin", "editors"));
			// Role names come back as created, "Editors", whatever case was used in the lookups.
			Assert.Equal(new[] { "Editors" }, roles.GetRolesForUser("erin"));
			Assert.Equal(new[] { "erin" }, roles.GetUsersInRole("Editors"));

			roles.RemoveUsersFromRoles(new[] { "erin" }, new[] { "Editors" });
			Assert.False(roles.IsUserInRole("erin", "Editors"));
			// DeleteRole with throwOnPopulatedRole set succeeds only because erin was removed
			// first; GetAllRoles is empty because no other test uses this application name.
			Assert.True(roles.DeleteRole("Editors", true));
			Assert.Empty(roles.GetAllRoles());
		}

		[Fact]
		public void RolesRejectUnknownRole()
		{
			MembershipCreateStatus status;
			Membership().CreateUser("frank", "secret12", "frank@example.org", null, null, true, null, out status);
			PgSqlRoleProvider roles = new PgSqlRoleProvider();
			roles.Initialize("roles", Config());

			// An unknown role throws with exactly this message, and a role name that differs from
			// an existing one only in case is refused on creation.
			Assert.Equal("Invalid role name", Assert.Throws<ProviderException>(() => roles.IsUserInRole("frank", "nobody")).Message);
			Assert.Throws<ProviderException>(() => roles.AddUsersToRoles(new[] { "frank" }, new[] { "nobody" }));
			roles.CreateRole("Admins");
			Assert.Throws<ProviderException>(() => roles.CreateRole("admins"));
		}

		[Fact]
		public void ProfileSavesAndLoadsProperties()
		{
			PgSqlProfileProvider profiles = new PgSqlProfileProvider();
			profiles.Initialize("profiles", Config());
			// The context carries the user name and the authentication flag that ASP.NET hands to
			// a profile provider.
			SettingsContext context = new SettingsContext();
			context["UserName"] = "gina";
			context["IsAuthenticated"] = true;

			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
			foreach (SettingsProperty property in ProfileProperties())
			{
				values.Add(new SettingsPropertyValue(property));
			}
			values["Colour"].PropertyValue = "red";
			values["Visits"].PropertyValue = 3;
			profiles.SetPropertyValues(context, values);
			// Saving a second time must overwrite the first save, so the read below returns 4 and
			// not 3.
			values["Visits"].PropertyValue = 4;
			profiles.SetPropertyValues(context, values);

			SettingsPropertyValueCollection read = profiles.GetPropertyValues(context, ProfileProperties());
			Assert.Equal("red", read["Colour"].PropertyValue);
			// Visits is stored as a string (SerializeAs.String) and comes back as an int through
			// its PropertyType.
			Assert.Equal(4, read["Visits"].PropertyValue);
			int total;
			// Both saves for gina count as a single profile in this application.
			Assert.Single(profiles.GetAllProfiles(System.Web.Profile.ProfileAuthenticationOption.All, 0, 10, out total));

			context["UserName"] = "gary";
			profiles.SetPropertyValues(context, values);
			// With a cutoff one minute in the future, both gina and gary count as inactive, so 2
			// profiles are deleted.
			Assert.Equal(2, profiles.DeleteInactiveProfiles(System.Web.Profile.ProfileAuthenticationOption.All, DateTime.Now.AddMinutes(1)));
		}

		[Fact]
		public void MembershipTakesOverAnonymousProfileUser()
		{
			PgSqlProfileProvider profiles = new PgSqlProfileProvider();
			profiles.Initialize("profiles", Config());
			SettingsContext context = new SettingsContext();
			context["UserName"] = "jack";
			// The user is saved as anonymous, so the properties are built with AllowAnonymous set,
			// as ProfileProperties(true) does.
			context["IsAuthenticated"] = false;
			SettingsPropertyValueCollection values = new SettingsPropertyValueCollection();
			foreach (SettingsProperty property in ProfileProperties(true))
			{
				values.Add(new SettingsPropertyValue(property));
			}
			values["Colour"].PropertyValue = "blue";
			profiles.SetPropertyValues(context, values);

			MembershipCreateStatus status;
			Membership().CreateUser("jack", "secret12", "jack@example.org", null, null, true, null, out status);
			Assert.Equal(MembershipCreateStatus.Success, status);
			context["IsAuthenticated"] = true;
			// After jack becomes a member and is authenticated, the value saved anonymously is
			// still read, this time through properties without AllowAnonymous.
			Assert.Equal("blue", profiles.GetPropertyValues(context, ProfileProperties())["Colour"].PropertyValue);
		}

		private static SettingsPropertyCollection ProfileProperties(bool allowAnonymous = false)
		{
			SettingsPropertyCollection properties = new SettingsPropertyCollection();
			// The int property gets the string default "0", which SettingsPropertyValue converts
			// through SerializeAs.String.
			foreach (SettingsProperty property in new[] { new SettingsProperty("Colour") { PropertyType = typeof(string), DefaultValue = "" }, new SettingsProperty("Visits") { PropertyType = typeof(int), DefaultValue = "0" } })
			{
				property.SerializeAs = SettingsSerializeAs.String;
				property.Attributes["AllowAnonymous"] = allowAnonymous;
				properties.Add(property);
			}
			return properties;
		}

		/// <summary>
		/// Opens the blob methods that PersonalizationProvider calls for a page.
		/// </summary>
		private class Personalization : PgSqlPersonalizationProvider
		{
			/// <summary>
			/// LoadPersonalizationBlobs fills both the shared and the user blob; a null userName
			/// asks for the shared one, otherwise the user's is returned.
			/// </summary>
			public byte[] Load(string path, string userName)
			{
				byte[] shared = null, user = null;
				LoadPersonalizationBlobs(null, path, userName, ref shared, ref user);
				return userName == null ? shared : user;
			}

			public void Save(string path, string userName, byte[] blob)
			{
				SavePersonalizationBlob(null, path, userName, blob);
			}

			public void Reset(string path, string userName)
			{
				ResetPersonalizationBlob(null, path, userName);
			}
		}

		[Fact]
		public void PersonalizationSavesLoadsAndResetsUserBlob()
		{
			Personalization provider = new Personalization();
			provider.Initialize("personalization", Config());

			provider.Save("~/Default.aspx", "hugo", new byte[] { 1, 2, 3 });
			// A second save for the same path and user replaces the first blob.
			provider.Save("~/Default.aspx", "hugo", new byte[] { 4, 5 });
			Assert.Equal(new byte[] { 4, 5 }, provider.Load("~/Default.aspx", "hugo"));
			// A path with nothing saved gives null rather than an empty array.
			Assert.Null(provider.Load("~/Other.aspx", "hugo"));

			provider.Reset("~/Default.aspx", "hugo");
			Assert.Null(provider.Load("~/Default.aspx", "hugo"));

			// A null user stores the shared blob, which is likewise overwritten by the next save.
			provider.Save("~/Default.aspx", null, new byte[] { 6 });
			provider.Save("~/Default.aspx", null, new byte[] { 7, 8 });
			Assert.Equal(new byte[] { 7, 8 }, provider.Load("~/Default.aspx", null));
		}

		[Fact]
		public void SessionStoreKeepsItemsLocksAndExpires()
		{
			PgSqlSessionStateStore store = new PgSqlSessionStateStore();
			store.Initialize("session", Config());
			// A bare context on a dummy request is all the store calls need here.
			HttpContext context = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
			string id = Guid.NewGuid().ToString("N");
			bool locked;
			TimeSpan lockAge;
			object lockId;
			SessionStateActions actions;

			// The timeout is 20 minutes; the item starts uninitialized, so the first exclusive
			// read reports InitializeItem.
			store.CreateUninitializedItem(context, id, 20);
			SessionStateStoreData item = store.GetItemExclusive(context, id, out locked, out lockAge, out lockId, out actions);
			Assert.False(locked);
			Assert.Equal(SessionStateActions.InitializeItem, actions);
			item.Items["count"] = 7;
			// newItem is false: the existing row is updated, and the lock taken above is released.
			store.SetAndReleaseItemExclusive(context, id, item, lockId, false);

			item = store.GetItemExclusive(context, id, out locked, out lockAge, out lockId, out actions);
			Assert.Equal(7, item.Items["count"]);
			// While the item is locked, a second exclusive read returns null with locked set, but
			// a shared GetItem still returns the data.
			Assert.Null(store.GetItemExclusive(context, id, out locked, out lockAge, out object otherLockId, out actions));
			Assert.True(locked);
			Assert.NotNull(store.GetItem(context, id, out locked, out lockAge, out otherLockId, out actions));
			store.ReleaseItemExclusive(context, id, lockId);
			// Once the original lockId is released, an exclusive read succeeds again.
			Assert.NotNull(store.GetItemExclusive(context, id, out locked, out lockAge, out lockId, out actions));

			string expiring = Guid.NewGuid().ToString("N");
			// A timeout of 0 makes the item expire at once: GetItem returns null and the item is
			// not reported as locked.
			store.CreateUninitializedItem(context, expiring, 0);
			Assert.Null(store.GetItem(context, expiring, out locked, out lockAge, out lockId, out actions));
			Assert.False(locked);
		}

		[Fact]
		public void SiteMapBuildsTreeFromRows()
		{
			using (PgSqlConnection connection = TestDatabase.Open())
			{
				// The parent is found by name within the application, using max(nodeid) for the
				// latest such row; a null parent gives a null parentnodeid and so the root. Rows
				// are inserted in order so that each parent exists first, and the name doubles as
				// the description.
				PgSqlCommand insert = new PgSqlCommand("insert into aspnet_sitemap (applicationname, url, name, description, roles, parentnodeid) values (:app, :url, :name, :name, :roles, (select max(nodeid) from aspnet_sitemap where applicationname = :app and name = :parent)) ", connection);
				// Each row is url, name, parent name and roles, with roles separated by
				// semicolons.
				foreach (string[] row in new[] { new[] { "/Default.aspx", "Home", null, null }, new[] { "/Users.aspx", "Users", "Home", "Admins;Editors" }, new[] { "/Roles.aspx", "Roles", "Users", null }, new[] { "/About.aspx", "About", "Home", null } })
				{
					insert.Parameters.Clear();
					insert.Parameters.Add(new PgSqlParameter("app", applicationName));
					insert.Parameters.Add(new PgSqlParameter("url", row[0]));
					insert.Parameters.Add(new PgSqlParameter("name", row[1]));
					insert.Parameters.Add(new PgSqlParameter("parent", row[2]));
					insert.Parameters.Add(new PgSqlParameter("roles", row[3]));
					insert.ExecuteNonQuery();
				}
			}
			// the child nodes are trimmed against the current request's user
			HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
			PgSqlSiteMapProvider provider = new PgSqlSiteMapProvider();
			provider.Initialize("sitemap", Config());

			try
			{
				SiteMapNode root = provider.RootNode;
				Assert.Equal("Home", root.Title);
				// Home has Users and About as children; their order is not fixed, so Users is
				// picked by its title.
				Assert.Equal(2, root.ChildNodes.Count);
				SiteMapNode users = root.ChildNodes[0].Title == "Users" ? root.ChildNodes[0] : root.ChildNodes[1];
				// The "Admins;Editors" column is split into two role names.
				Assert.Equal(new[] { "Admins", "Editors" }, users.Roles);
				Assert.Equal("Roles", users.ChildNodes[0].Title);
				// The child's ParentNode must be the same instance that lists it as a child.
				Assert.Same(users, users.ChildNodes[0].ParentNode);
			}
			finally
			{
				// Clearing the context keeps it from leaking into later tests.
				HttpContext.Current = null;
			}
		}

		private class TestEvent : WebBaseEvent
		{
			/// <summary>
			/// The event code is placed just above WebExtendedBase, the start of the range for
			/// custom events.
			/// </summary>
			public TestEvent(string message) : base(message, null, WebEventCodes.WebExtendedBase + 1)
			{
			}
		}

		[Fact]
		public void WebEventIsWrittenToEventTable()
		{
			PgSqlWebEventProvider provider = new PgSqlWebEventProvider();
			// buffer is off, and applicationName is removed, so Initialize gets only the
			// connection string and the buffer setting.
			NameValueCollection config = Config("buffer", "false");
			config.Remove("applicationName");
			provider.Initialize("events", config);

			// The unique application name in the message lets the select below find this run's
			// row.
			string message = "raised " + applicationName;
			provider.ProcessEvent(new TestEvent(message));

			using (PgSqlConnection connection = TestDatabase.Open())
			{
				PgSqlCommand select = new PgSqlCommand("select eventcode, eventtype, details from aspnet_webevent_events where message = :message", connection);
				select.Parameters.Add(new PgSqlParameter("message", message));
				using (PgSqlDataReader reader = select.ExecuteReader())
				{
					Assert.True(reader.Read());
					Assert.Equal(WebEventCodes.WebExtendedBase + 1, reader.GetInt32(0));
					// eventtype must hold the event's full type name.
					Assert.Equal(typeof(TestEvent).ToString(), reader.GetString(1));
					Assert.Contains(message, reader.GetString(2));
				}
			}
		}
	}
}
