using System;
using System.Linq;
using System.Reflection;
using Xunit;

public class BllTests
{
    [Fact]
    public void DataAccessFindsADalClassForEveryFactoryMethod()
    {
        // A parameterless Create method counts as missing when invoking it returns null.
        var missing = typeof(DALFactory.DataAccess).GetMethods(BindingFlags.Public | BindingFlags.Static)
            .Where(m => m.Name.StartsWith("Create") && m.GetParameters().Length == 0 && m.Invoke(null, null) == null)
            .Select(m => m.Name).ToList();
        Assert.Empty(missing);
    }
}
