/*
 * Tests the MySQL charge-rule data access, where callers supply ChargeRuleID themselves and Add
 * returns the affected row count. Besides CRUD, it checks that rows flagged IsDelete drop out of
 * ordinary reads but still show in the SAAS and id-list queries. It also traces the two rule-id
 * allocators on a cleared table.
 */
using System;
using System.Collections.Generic;
using DormeVo.DBUtility;
using DormeVo.IDAL;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class tc_chargeruleTests
    {
        private readonly Itc_chargerule dal = new tc_chargerule();

        private int AddRule(int id, int chargeNo, bool isDelete)
        {
            Model.tc_chargerule model = new Model.tc_chargerule();
            model.ChargeRuleID = id;
            model.ChargeRuleName = "规则" + id;
            model.ChargeNo = chargeNo;
            model.UserChargeType = 2;
            model.IsDelete = isDelete;
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            Assert.Equal(1, dal.Add(model));
            return id;
        }

        [Fact]
        public void Crud()
        {
            // GetMaxId gives the highest ChargeRuleID plus one, so it serves as the next free id.
            int id = AddRule(dal.GetMaxId(), 10001, false);
            Assert.True(dal.Exists(id));
            Model.tc_chargerule model = dal.GetModel(id);
            Assert.Equal(2, model.UserChargeType);
            model.ChargeRuleName = "新规则";
            Assert.True(dal.Update(model));
            Assert.Equal("新规则", dal.DataRowToModel(dal.GetList("ChargeRuleID=" + id).Tables[0].Rows[0]).ChargeRuleName);
            // This GetList overload takes a field list first, so the row holds only
            // ChargeRuleName.
            Assert.Equal("新规则", dal.GetList("ChargeRuleName", "ChargeRuleID=" + id).Tables[0].Rows[0][0]);
            Assert.True(dal.UpdateUploadState(id, true));
            Assert.True(dal.GetAllModelByRuleID(id).IsUpload);
            Assert.True(dal.Delete(id));
            Assert.False(dal.Exists(id));
            int a = AddRule(dal.GetMaxId(), 10001, false);
            Assert.True(dal.DeleteList(a.ToString()));
            Assert.False(dal.Exists(a));
        }

        [Fact]
        public void DeletedRulesAreLeftOutButListedByTheirOwnQueries()
        {
            int live = AddRule(dal.GetMaxId(), 10007, false);
            int deleted = AddRule(dal.GetMaxId(), 10007, true);
            // GetModel, GetList and GetALLTempId skip a rule with IsDelete set.
            // GetAllModelByRuleID, GetListBySAAS and GetDelId return it.
            Assert.Null(dal.GetModel(deleted));
            Assert.True(dal.GetAllModelByRuleID(deleted).IsDelete);
            Assert.Empty(dal.GetList("ChargeRuleID=" + deleted).Tables[0].Rows);
            Assert.Single(dal.GetListBySAAS("ChargeRuleID=" + deleted).Tables[0].Rows);

            List<string> temp = dal.GetALLTempId();
            Assert.Contains(live.ToString(), temp);
            Assert.DoesNotContain(deleted.ToString(), temp);
            // This live rule has UserChargeType 2, and GetALLTempId lists it while GetALLLongId
            // does not.
            Assert.DoesNotContain(live.ToString(), dal.GetALLLongId());
            List<string> del = dal.GetDelId();
            Assert.Contains(deleted.ToString(), del);
            Assert.DoesNotContain(live.ToString(), del);
        }

        [Fact]
        public void RuleIdAllocation()
        {
            // the floor and the cap need the table's ids under 1000
            DbHelperMySQL.ExecuteSql("delete from tc_chargerule");
            int chargeNo = TestData.Number();
            AddRule(999, chargeNo, false);
            // With only id 999 present, Get_MaxIDByChargeNo gives 1000 and
            // Get_LongUserChargeRuleID gives 1001. Once 1500 is added, the first stays at 1000
            // while the second follows the maximum to 1501.
            Assert.Equal(1000, dal.Get_MaxIDByChargeNo(chargeNo));
            Assert.Equal(1001, dal.Get_LongUserChargeRuleID());
            AddRule(1500, chargeNo, false);
            Assert.Equal(1000, dal.Get_MaxIDByChargeNo(chargeNo));
            Assert.Equal(1501, dal.Get_LongUserChargeRuleID());
        }
    }
}
