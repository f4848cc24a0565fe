/*
 * Stand-in for IBatisNet's ISqlMapper (IBatisNet is not to be had here): the members VelveRex
 * calls. Each runs a mapped statement by its id.
 */
namespace IBatisNet.DataMapper
{
    using System.Collections.Generic;

    public interface ISqlMapper
    {
        object Insert(string statementName, object parameterObject);
        int Update(string statementName, object parameterObject);
        int Delete(string statementName, object parameterObject);
        T QueryForObject<T>(string statementName, object parameterObject);
        IList<T> QueryForList<T>(string statementName, object parameterObject);
        void BeginTransaction();
        void CommitTransaction();
        void RollBackTransaction();
    }
}
