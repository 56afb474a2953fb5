using System.Data;
using CommonLibrary;
using Xunit;

public class MyConnectionTests
{
    static MyConnectionTests()
    {
        SqlServer.startListener(14330);
    }

    MyConnection _db = new MyConnection();

    [Fact]
    public void connect()
    {
        _db.openConnection();
        _db.openConnection();
        Assert.Equal(ConnectionState.Open, _db.connection.State);
        _db.closeConnection();
        _db.closeConnection();
        Assert.Equal(ConnectionState.Closed, _db.connection.State);
    }

    [Theory, InlineData(true), InlineData(false)]
    public void beginThenCommitOrRollback(bool commit)
    {
        _db.openConnection();
        _db.commitTransaction();
        _db.rollbackTransaction();
        _db.beginTransaction();
        var transaction = _db.transaction;
        Assert.Same(_db.connection, transaction.Connection);
        _db.beginTransaction();
        Assert.Same(transaction, _db.transaction);
        if (commit)
            _db.commitTransaction();
        else
            _db.rollbackTransaction();
        Assert.Null(transaction.Connection);
        _db.beginTransaction();
        Assert.NotSame(transaction, _db.transaction);
        _db.commitTransaction();
        _db.closeConnection();
    }

    [Fact]
    public void nestedLeavesOuterTransaction()
    {
        _db.level = 1;
        _db.openConnection();
        _db.beginTransaction();
        Assert.Null(_db.transaction);
        _db.level = 0;
        _db.beginTransaction();
        _db.level = 1;
        _db.commitTransaction();
        _db.rollbackTransaction();
        Assert.Same(_db.connection, _db.transaction.Connection);
        _db.closeConnection();
    }
}
