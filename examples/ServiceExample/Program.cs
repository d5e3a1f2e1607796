/*
 * Runs a short end-to-end pass over both service libraries. It rebuilds the mall database from a
 * schema script, registers and logs in a user, then creates a store, passes its ID to ExamineOk
 * and searches for it. Finally it files two registrations with the same mobile number and prints
 * the total. Every async call is waited on with Result, so the steps run strictly in order.
 */
using System;
using System.IO;
using Mall.IService;
using Mall.Model;
using Mall.Model.Customize;
using Mall.Service;
using MELLETOR.IService;
using MELLETOR.Service;
using Utility;

namespace ServiceExample
{
    /// <summary>
    /// Calls the two service libraries through their interfaces on a database made from the schema
    /// (the first argument) through the SQL Server stand-in that App.config names.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            // File.Delete doesn't throw when the file is absent, so a first run gets past this
            // line.
            File.Delete("example.sqlite");
            using (var db = new PetaPoco.Database("Mall"))
            {
                // The whole schema script runs as one command; without a first argument, args[0]
                // throws IndexOutOfRangeException.
                db.Execute(File.ReadAllText(args[0]));
            }

            IUserService users = new UserService();
            var user = new New_User { LoginAccount = "alice", LoginPassword = "secret", Phone = "13800000001" };
            Console.WriteLine("register: " + users.UserRegister(user).Result.Message);
            Console.WriteLine("login: " + users.Login("alice", "secret").Result.Message);

            IMerchantService merchants = new MerchantService();
            IStoreService stores = new StoreService();
            int storeId = merchants.SubmitStoreBaseInfo(new New_Store { Name = "Noodle House", MerchantID = 1 }).Result.Data;
            stores.ExamineOk(storeId);
            foreach (var store in stores.GetPagingListAsync(new SearchStore { Name = "Noodle", Type = -1 }, new Pagination()).Result.Data)
            {
                Console.WriteLine($"store: {store.ID} {store.Name}, score {store.ShowEvaluationScore}");
            }

            IRegistrationService registrations = new RegistrationService();
            Console.WriteLine("sign-up: row " + registrations.createCustomer("Ann", "", "13700000001", "30", "Road 1", "site-a", "").Data);
            // Same mobile as the call above, with a new name, age and address.
            Console.WriteLine("same mobile again: rows updated " + registrations.createCustomer("Ann B", "", "13700000001", "31", "Road 2", "site-a", "").Data);
            // Passes a null request and prints Page, the result's total-row field, not the rows.
            Console.WriteLine("sign-ups on file: " + registrations.GetPagingList(null, new CRM.Utility.Pagination()).Page);
        }
    }
}
