using System;
using CDNBase;

namespace BelvaRia.VATRegistry
{
    public static class Connection
    {
        private static ILogin optimaLogin;
        public static Application optimaApplication;
        public static IAdoSession GetNewOptimaSession()
        {
            // Every call opens a new session on the shared login; the caller owns the returned
            // session.
            return OptimaLogin.CreateSession();
        }
        /// <summary>
        /// Could be passed by the constructor of the main Form
        /// </summary>
        public static String Password { get; private set; }
        public static String Company { get; private set; }
        public static String User { get; private set; }
        public static String OptimaDir { get; set; }
        /// <summary>
        /// We can use this method to pass the current ERP parameteres
        /// Then we can call the default Initialize
        /// </summary>
        public static void Initialize(String userName, String password, String company)
        {
            User = userName;
            Password = password;
            Company = company;
            Initialize();
        }
        /// <summary>
        /// It creates a new optimaApplication and stores the Login object.
        /// </summary>
        private static void Initialize()
        {
            // The previous Application is logged out before a new one replaces it.
            Shutdown();
            optimaApplication = new Application();
            optimaLogin = optimaApplication.Login(User, Password, Company);
        }
        /// <summary>
        /// This method is called on startUp where we dont have an active login
        /// So we call the <code>LoginOpe</code> method
        /// </summary>
        private static void InitializeAtStartup(string userName, string userPassword)
        {
            Shutdown();
            optimaApplication = new Application();
            optimaLogin = optimaApplication.LoginOpe(userName, userPassword);
        }
        /// <summary>
        /// Logs out and releases the ERP application.
        /// </summary>
        public static void Shutdown()
        {
            // Clearing the login first means the next OptimaLogin access logs in again instead of
            // reusing a login from a released application.
            optimaLogin = null;
            if (optimaApplication != null)
                optimaApplication.LoginOut();
            optimaApplication = null;
        }
        /// <summary>
        /// Returns the current ERP Login object. If the login is null, it means
        /// that no ERP user has actually performed a Login, so the Form has to initialize 
        /// the optimaLogin.
        /// </summary>
        public static ILogin OptimaLogin
        {
            get
            {
                // Without a prior login this falls back to the parameterless Initialize, which
                // logs in with whatever User, Password and Company hold, null if never set.
                if (optimaLogin == null)
                    Initialize();
                return optimaLogin;
            }
        }
        /// <summary>
        /// Method called on Form Load to ininitalize the Session
        /// </summary>
        internal static IAdoSession GetNewOptimaStartupSession(string userName, string userPassword)
        {
            // Logs out any existing login and replaces it with the operator login before the
            // session is created, so the session always belongs to this user.
            InitializeAtStartup(userName, userPassword);
            return OptimaLogin.CreateSession();
        }
    }
}
