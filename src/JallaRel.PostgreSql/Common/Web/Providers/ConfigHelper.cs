/*
 * Reads and checks provider settings from a configuration NameValueCollection, turning missing
 * values into defaults and bad ones into ProviderException. The connection-string and
 * application-name readers remove the keys they read, so once a provider has read every setting it
 * knows, RejectUnrecognizedAttributes can treat whatever is left as unknown. That check must
 * therefore come last.
 */
using System.Security.Permissions;
using System.Collections.Specialized;
using System.Configuration.Provider;
using System.Configuration;
using System.Data.Common;
using System.Web;
using System.Web.Security;
using System.Web.Hosting;
using System.Globalization;

namespace JallaRel.Common.Web.Providers
{
    internal static class ConfigHelper
    {
        /// <summary>
        /// A missing key returns defaultValue. Otherwise bool.TryParse decides, so "true" or
        /// "False" are accepted in any letter case, and anything else, including an empty string,
        /// throws. The key is left in the collection.
        /// </summary>
        internal static bool ReadBoolean(NameValueCollection config, string valueName, bool defaultValue)
        {
            bool value;
            string s = config[valueName];
            if (s == null)
            {
                return defaultValue;
            }

            if (bool.TryParse(s, out value))
            {
                return value;
            }
            
            throw new ProviderException("Value must be boolean for " + valueName);
        }

        /// <summary>
        /// A missing key returns defaultValue without any check. zeroAllowed sets the lower bound
        /// and the wording of the error, and a maxValueAllowed of zero or less means no upper
        /// bound. For example, "0" with zeroAllowed false throws the positive-integer error, and
        /// "40" with maxValueAllowed 30 throws the too-large error.
        /// </summary>
        internal static int ReadPositiveInt(NameValueCollection config, string valueName, int defaultValue, bool zeroAllowed, int maxValueAllowed)
        {
            int value;
            string s = config[valueName];
            if (s == null)
            {
                return defaultValue;
            }
            if (!int.TryParse(s, out value))
            {
                if (zeroAllowed)
                {
                    throw new ProviderException("Value must be non negative integer for " + valueName);
                }
                throw new ProviderException("Value must be positive integer for " + valueName);                
            }
            if ((zeroAllowed && (value < 0)) || (!zeroAllowed && (value <= 0)))
            {
                if (zeroAllowed)
                {
                    throw new ProviderException("Value must be non negative integer for " + valueName);
                }
                throw new ProviderException("Value must be positive integer for " + valueName);                
            }
            if ((maxValueAllowed > 0) && (value > maxValueAllowed))
            {
                throw new ProviderException(valueName + "value is greater than " + maxValueAllowed.ToString(CultureInfo.InvariantCulture));
            }
            return value;
        }

        /// <summary>
        /// Both keys are read and removed before any check, so even a failing call leaves neither
        /// in the collection. A name is looked up in the application's connectionStrings section
        /// and must resolve to a non-empty string. Giving both a name and a literal string, or
        /// neither, throws.
        /// </summary>
        public static string GetConnectionString(NameValueCollection config)
        {
            string connectionStringName = config["connectionStringName"];
            string connectionString = config["connectionString"];

            config.Remove("connectionStringName");
            config.Remove("connectionString");

            if (!string.IsNullOrEmpty(connectionStringName))
            {
                //
                // Specifying both connectionString and connectionStringName is not allowed.
                //

                if (!string.IsNullOrEmpty(connectionString))
                {
                    throw new ProviderException("Specify either a connectionString or connectionStringName, not both.");
                }

                ConnectionStringSettings settings = ConfigurationManager.ConnectionStrings[connectionStringName];
                if (settings == null || string.IsNullOrEmpty(settings.ConnectionString))
                {
                    throw new ProviderException(string.Format(CultureInfo.InvariantCulture, "The connection name '{0}' was not found in the applications configuration or the connection string is empty.", connectionStringName));
                }
                connectionString = settings.ConnectionString;
            }

            if (string.IsNullOrEmpty(connectionString))
            {
                throw new ProviderException("Either a connectionString or connectionStringName must be specified.");
            }

            return connectionString;
        }

        public static string ReadApplicationName(NameValueCollection config)
        {
            string applicationName = config["applicationName"];
            // Falls back to the application's virtual path when no name is configured, and to
            // "/" outside a web host.
            if (string.IsNullOrEmpty(applicationName))
                applicationName = HostingEnvironment.ApplicationVirtualPath ?? "/";
            
            config.Remove("applicationName");

            // The length limit is checked after the fallback, so a long virtual path also fails
            // here.
            if (applicationName.Length > 255)
            {
                throw new ProviderException( "The application name is too long (maximum 255 characters).");
            }

            return applicationName;
        }

        /// <summary>
        /// Only the first remaining key is examined, so one unknown attribute is enough to fail. A
        /// first key that is null or empty is let through.
        /// </summary>
        public static void RejectUnrecognizedAttributes(NameValueCollection config)
        {
            if (config.Count > 0)
            {
                string attribKey = config.GetKey(0);
                if (!string.IsNullOrEmpty(attribKey))
                {
                    throw new ProviderException("Unrecognized attribute: " + attribKey);
                }
            }
        }
    }
}
