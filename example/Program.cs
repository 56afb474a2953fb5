using System;
using CommonLibrary;

namespace Example
{
    class Program
    {
        static void Main()
        {
            // one unit of work that is committed, then one that is rolled back
            foreach (bool commit in new[] { true, false })
            {
                MyConnection db = new MyConnection();
                db.openConnection();
                report("openConnection", db);
                db.beginTransaction();
                report("beginTransaction", db);
                if (commit)
                    db.commitTransaction();
                else
                    db.rollbackTransaction();
                report(commit ? "commitTransaction" : "rollbackTransaction", db);
                db.closeConnection();
                report("closeConnection", db);
            }
        }

        static void report(string step, MyConnection db)
        {
            Console.WriteLine(step + ": connection " + db.connection.State + ", transaction " + (db.transaction != null ? "open" : "none"));
        }
    }
}
