using NotaDeEntrega.Model.Entities;
using NotaDeEntrega.Model.Interfaces;
using System;

namespace NotaDeEntrega.Model.Helpers
{
    public class DependenciesFactory
    {
        /// <summary>
        /// Returns Entity when it is not null, otherwise a new instance of T.
        /// </summary>
        public static T Make<T>(T Entity)
        {
            return Entity != null ? Entity : (T)Activator.CreateInstance(typeof(T));
        }
    }
}
