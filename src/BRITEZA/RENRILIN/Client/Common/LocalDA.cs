/*
 * Wraps a db4o object container kept in a file under the application's base directory. It offers
 * predicate queries and object storage, and disposing it releases the container.
 */
using System;
using System.Collections.Generic;

using Db4objects.Db4o;

namespace BRITEZA.RENRILIN.Client.Common
{
    public class LocalDA : IDisposable
    {
        private IObjectContainer db = null;

        public LocalDA(string dataSource)
        {
            // This is the directory part of dataSource, so "data/local.yap" gives "data". It is
            // created first so that OpenFile can create the file inside it.
            string fileName = System.IO.Path.GetDirectoryName(dataSource);

            string dir=System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, fileName);

            if (!System.IO.Directory.Exists(dir)) 
            {
                System.IO.Directory.CreateDirectory(dir);
            }

            string path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, dataSource);

            db = Db4oFactory.OpenFile(path);
        }

        public IList<T> Query<T>(Predicate<T> match)
        { 
            return db.Query <T>(match);
        }

        public void Set(object data)
        {
            db.Set(data);
        }


        public void Dispose()
        {
            ((IDisposable)db).Dispose();
        }
    }
}
