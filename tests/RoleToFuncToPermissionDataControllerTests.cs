/*
 * Checks the role-to-functionality-to-permission controller: listing a role's links, fetching one
 * link by ID, and deleting a single link when two roles share the same permission.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BraveNor.LIMS.DAL.BusinessEntities;
using BraveNor.LIMS.DAL.BusinessLogic;
using Xunit;

namespace BraveNor.LIMS.DAL.Tests
{
    public class RoleToFuncToPermissionDataControllerTests
    {
        [Fact]
        public void ManyByRoleFindsTheRolesPermissions()
        {
            Database.Fresh();
            var permissions = new RoleToFuncToPermissionDataController();
            permissions.InsertMany(new List<RoleToFuncToPermission> { new RoleToFuncToPermission { RoleID = 1 }, new RoleToFuncToPermission { RoleID = 2 }, new RoleToFuncToPermission { RoleID = 1 } });

            // Links 1 and 3 belong to role 1; link 2 belongs to role 2 and is excluded.
            Assert.Equal(new[] { 1, 3 }, permissions.GetManyByRoleID(1).Select(p => p.RoleToFuncToPermissionID));
            // GetOne looks the row up by its own ID; link 2 is the role-2 row.
            Assert.Equal(2, permissions.GetOne(2).RoleID);
        }

        [Fact]
        public void DeleteOneRemovesOnlyThatRolesLink()
        {
            Database.Fresh();
            var permissions = new RoleToFuncToPermissionDataController();
            // InsertMany returns the stored rows, so links[0] carries the ID it was given.
            var links = permissions.InsertMany(new List<RoleToFuncToPermission> { new RoleToFuncToPermission { RoleID = 1, FunctionalityToPermissionID = 7 }, new RoleToFuncToPermission { RoleID = 2, FunctionalityToPermissionID = 7 } });

            // Both links use FunctionalityToPermissionID 7; deleting the entity removes only its
            // own row.
            permissions.DeleteOne(links[0]);

            // Only role 2's link survives.
            Assert.Equal(new int?[] { 2 }, permissions.GetAll().Select(p => p.RoleID));
        }
    }
}
