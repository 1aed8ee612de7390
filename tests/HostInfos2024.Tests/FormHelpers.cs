/*
 * Uses reflection to read private fields of Form_hostinfo and call its private methods by name, so
 * tests drive the form's logic without user input. Box and AllCriteria build on this to reach
 * every criterion's text box. Environment returns a disposable that sets a process-wide variable
 * and restores the earlier value on Dispose, so a test scopes the variable with using.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using HostInfos2024;
using Lserv;

namespace HostInfos2024.Tests
{
    /// <summary>
    /// Reaches the form's private controls and methods, and sets an environment variable for one test.
    /// </summary>
    static class FormHelpers
    {
        /// <summary>
        /// Only non-public instance members match. Any other name makes GetField or GetMethod
        /// return null, and the next call then throws NullReferenceException.
        /// </summary>
        const BindingFlags c_private = BindingFlags.Instance | BindingFlags.NonPublic;

        /// <summary>Creates the form as Program does.</summary>
        public static Form_hostinfo NewForm()
        {
            return new Form_hostinfo(Services.is_dev_mode());
        }

        public static T Get<T>(Form_hostinfo form, string field)
        {
            return (T)typeof(Form_hostinfo).GetField(field, c_private).GetValue(form);
        }

        public static object Call(Form_hostinfo form, string method, params object[] args)
        {
            return typeof(Form_hostinfo).GetMethod(method, c_private).Invoke(form, args);
        }

        public static TextBox Box(Form_hostinfo form, Lock_Criteria_Type criteria)
        {
            return (TextBox)Call(form, "GetCriteriaTextBox", criteria);
        }

        public static Lock_Criteria_Type[] AllCriteria()
        {
            return (Lock_Criteria_Type[])Enum.GetValues(typeof(Lock_Criteria_Type));
        }

        public static IDisposable Environment(string name, string value)
        {
            return new EnvironmentVariable(name, value);
        }

        sealed class EnvironmentVariable : IDisposable
        {
            readonly string name;
            readonly string previous;

            public EnvironmentVariable(string name, string value)
            {
                this.name = name;
                // previous is null when the variable was unset, and setting null deletes it, so
                // Dispose restores either state.
                previous = System.Environment.GetEnvironmentVariable(name);
                System.Environment.SetEnvironmentVariable(name, value);
            }

            public void Dispose()
            {
                System.Environment.SetEnvironmentVariable(name, previous);
            }
        }
    }
}
