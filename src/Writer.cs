using System;
using System.IO;
using System.Reflection;
using telmeren.Ikelo.Data;

namespace telmeren.Ikelo.DataExport
{
    /// <summary>
    /// The base of the export writers: creates the export file; bodyParameters and clientParameters
    /// are the ticked columns.
    /// </summary>
    abstract class Writer : IDisposable
    {
        protected TextWriter writer;
        internal PropertyInfo[] bodyParameters;
        internal PropertyInfo[] clientParameters;

        internal Writer(string path, PropertyInfo[] properties)
        {
            writer = new StreamWriter(path);
            bodyParameters = properties;
        }

        internal abstract void WriteHeader();
        internal abstract void Write(Measurement m);

        public virtual void Dispose()
        {
            writer.Dispose();
        }
    }
}
