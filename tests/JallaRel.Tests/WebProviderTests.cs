using System;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.IO;
using System.Web.Security;
using JallaRel.PostgreSql.Web.Providers;
using Xunit;

namespace JallaRel.Tests
{
	/// <summary>
	/// The ASP.NET providers of 006, each configured through Initialize as web.config would, on
	/// the schema of 006_JallaRel/sql. Every test uses its own application name.
	/// </summary>
	public class WebProviderTests
	{
		static WebProviderTests()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!Directory.Exists(Path.Combine(dir, "006_JallaRel", "sql")))
			{
				dir = Path.GetDirectoryName(dir.TrimEnd(Path.DirectorySeparatorChar));
			}
			TestDatabase.Execute(File.ReadAllText(Path.Combine(dir, "006_JallaRel", "sql", "aspnet_providers.sql")));
		}

		private readonly string applicationName = "/webprov-" + Guid.NewGuid().ToString("N");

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

			Assert.Null(provider.CreateUser("BOB", "secret12", "other@example.org", null, null, true, null, out status));
			Assert.Equal(MembershipCreateStatus.DuplicateUserName, status);
			Assert.Null(provider.CreateUser("carol", "secret12", "Bob@example.org", null, null, true, null, out status));
			Assert.Equal(MembershipCreateStatus.DuplicateEmail, status);
		}

		[Fact]
		public void InitializeRejectsMissingConnectionStringAndUnknownAttribute()
		{
			NameValueCollection config = Config();
			config.Remove("connectionString");
			Assert.Throws<ProviderException>(() => new PgSqlRoleProvider().Initialize("roles", config));

			ProviderException e = Assert.Throws<ProviderException>(() => new PgSqlMembershipProvider().Initialize("membership", Config("colour", "blue")));
			Assert.Contains("colour", e.Message);
		}
	}
}
