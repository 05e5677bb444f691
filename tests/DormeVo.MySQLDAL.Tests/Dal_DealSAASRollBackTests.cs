/*
 * Exercises Dal_DealSAASRollBack against a real MySQL database. Each test builds typed batches
 * whose type is "add", "update" or "delete", passes them to a Deal...BySAAS method, and checks the
 * stored rows with raw SQL through DbHelperMySQL. Most tests call the DAL twice, first adding rows
 * and then updating or deleting them, so the second call relies on ids created by the first. The
 * last two tests show that one call is all-or-nothing: an update that matches no row makes it
 * return false, a failing command throws, and in both cases rows added earlier in the same call
 * are gone.
 */
using System;
using System.Collections.Generic;
using DormeVo.DBUtility;
using DormeVo.IDAL;
using DormeVo.Model;
using MySql.Data.MySqlClient;
using Xunit;

namespace DormeVo.MySQLDAL.Tests
{
    public class Dal_DealSAASRollBackTests
    {
        /// <summary>
        /// xUnit creates a new class instance for each test, so this field carries no state between
        /// tests.
        /// </summary>
        private readonly IDal_DealSAASRollBack dal = new Dal_DealSAASRollBack();

        /// <summary>
        /// Runs a scalar query and returns the result as text; Convert.ToString maps a null result
        /// to an empty string, and counts compare as strings such as "2".
        /// </summary>
        private static string Single(string sql)
        {
            return Convert.ToString(DbHelperMySQL.GetSingle(sql));
        }

        /// <summary>
        /// Builds a role with a caller-chosen RoleID and sets all three dates to now, so no
        /// DateTime field stays at DateTime.MinValue.
        /// </summary>
        private static Model.pb_rolegroup Role(int id, string name)
        {
            Model.pb_rolegroup model = new Model.pb_rolegroup();
            model.RoleID = id;
            model.RoleName = name;
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            return model;
        }

        /// <summary>
        /// OperatorID can be 0 for adds, since the tests read the stored id back by LoginAccounts.
        /// </summary>
        private static Model.pb_operator Operator(int id, string account, int roleId)
        {
            Model.pb_operator model = new Model.pb_operator();
            model.OperatorID = id;
            model.LoginAccounts = account;
            model.LoginPassword = "pw";
            model.RoleID = roleId;
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            return model;
        }

        /// <summary>
        /// Builds a charge rule with a caller-chosen ChargeRuleID and all three dates set to now.
        /// </summary>
        private static Model.tc_chargerule Rule(int id, string name)
        {
            Model.tc_chargerule model = new Model.tc_chargerule();
            model.ChargeRuleID = id;
            model.ChargeRuleName = name;
            model.CreateDate = model.UpdateDate = model.DeleteDate = DateTime.Now;
            return model;
        }

        /// <summary>
        /// Wraps the rows in a list holding one batch of the given type; AddRange on the result
        /// appends batches of other types after it.
        /// </summary>
        private static List<RoleGroup_SAAS> Roles(string type, params Model.pb_rolegroup[] rows)
        {
            return new List<RoleGroup_SAAS> { new RoleGroup_SAAS { type = type, roleGroupList = new List<Model.pb_rolegroup>(rows) } };
        }

        [Fact]
        public void OperatorsAndRoleGroups()
        {
            // roleB is roleA + 1, so both ids come from one TestData.Number call.
            int roleA = TestData.Number(), roleB = roleA + 1;
            string accountA = TestData.Key("saas_"), accountB = TestData.Key("saas_");
            List<RoleGroup_SAAS> roles = Roles("add", Role(roleA, "甲"), Role(roleB, "乙"));
            List<Operator_SAAS> operators = new List<Operator_SAAS> {
                new Operator_SAAS { type = "add", OperatorList = new List<Model.pb_operator> { Operator(0, accountA, roleA), Operator(0, accountB, roleB) } } };
            // The first call adds two roles and two operators whose OperatorID is 0.
            Assert.True(dal.DealOPBySAAS(operators, roles));
            Assert.Equal("甲", Single("select RoleName from pb_rolegroup where RoleID=" + roleA));
            // The operator ids are not known beforehand, so they are read back by their test
            // accounts.
            int idA = Convert.ToInt32(Single("select OperatorID from pb_operator where LoginAccounts='" + accountA + "'"));
            int idB = Convert.ToInt32(Single("select OperatorID from pb_operator where LoginAccounts='" + accountB + "'"));
            Assert.Equal(roleB.ToString(), Single("select RoleID from pb_operator where OperatorID=" + idB));

            // Delete batches carry IsDelete and DeletePeople; the asserts below expect the role
            // row to remain with these values stored rather than disappear.
            Model.pb_rolegroup deletedRole = Role(roleB, "乙");
            deletedRole.IsDelete = true;
            deletedRole.DeletePeople = 9;
            Model.pb_operator deletedOperator = Operator(idB, accountB, roleB);
            deletedOperator.IsDelete = true;
            // roles now holds an update batch followed by a delete batch.
            roles = Roles("update", Role(roleA, "甲2"));
            roles.AddRange(Roles("delete", deletedRole));
            operators = new List<Operator_SAAS> {
                new Operator_SAAS { type = "update", OperatorList = new List<Model.pb_operator> { Operator(idA, accountA + "x", roleA) } },
                new Operator_SAAS { type = "delete", OperatorList = new List<Model.pb_operator> { deletedOperator } } };
            Assert.True(dal.DealOPBySAAS(operators, roles));
            Assert.Equal("甲2", Single("select RoleName from pb_rolegroup where RoleID=" + roleA));
            // Adding 0 makes MySQL return the flag as a number, so it compares with "1".
            Assert.Equal("1", Single("select IsDelete+0 from pb_rolegroup where RoleID=" + roleB));
            Assert.Equal("9", Single("select DeletePeople from pb_rolegroup where RoleID=" + roleB));
            // The update is keyed by OperatorID, so the login account itself can change.
            Assert.Equal(accountA + "x", Single("select LoginAccounts from pb_operator where OperatorID=" + idA));
            Assert.Equal("1", Single("select IsDelete+0 from pb_operator where OperatorID=" + idB));
        }

        [Fact]
        public void ChargeConfiguration()
        {
            int ruleA = TestData.Number(), ruleB = ruleA + 1;
            // Unqualified pb_sysparam is the data access class from the enclosing DormeVo.MySQLDAL
            // namespace, which C# prefers over the using directive; that is why the entity is
            // written Model.pb_sysparam.
            int param = new pb_sysparam().GetMaxId();
            // Inserting a row directly gives the sysparam update below a RecordId to match.
            DbHelperMySQL.ExecuteSql("insert into pb_sysparam(RecordId, ParamName) values (" + param + ", '旧')");
            List<ChargeRule_SAAS> rules = new List<ChargeRule_SAAS> {
                new ChargeRule_SAAS { type = "add", chargeRuleList = new List<Model.tc_chargerule> { Rule(ruleA, "临时"), Rule(ruleB, "月租") } } };
            // Both timing rows share this TimeingRule text, which the asserts use to find them.
            string timing = TestData.Key("t");
            List<TimingChargeRule_SAAS> timings = new List<TimingChargeRule_SAAS> {
                new TimingChargeRule_SAAS { type = "add", timingChargeruleList = new List<tc_timingchargerule> {
                    new tc_timingchargerule { TimeingRule = timing, TimingStartTime = DateTime.Now, CreateTime = DateTime.Now },
                    new tc_timingchargerule { TimeingRule = timing, TimingStartTime = DateTime.Now, CreateTime = DateTime.Now } } } };
            List<SysParam_SAAS> sysParams = new List<SysParam_SAAS> {
                new SysParam_SAAS { type = "update", sysparamList = new List<Model.pb_sysparam> { new Model.pb_sysparam { RecordId = param, ParamName = "新", FloatParam = 1.5m } } } };
            int longRule = TestData.Number();
            List<LongRuleChildType_SAAS> children = new List<LongRuleChildType_SAAS> {
                new LongRuleChildType_SAAS { type = "add", longRuleChileTypeList = new List<tc_longchargerulechildtype> {
                    new tc_longchargerulechildtype { LongChargeRuleId = longRule, ChildRuleType = 1 },
                    new tc_longchargerulechildtype { LongChargeRuleId = longRule, ChildRuleType = 2 } } } };
            // The third list is empty here; in the second call it carries an update for ruleA.
            Assert.True(dal.DealChargeRuleBySAAS(rules, timings, new List<ChargeRule_SAAS>(), sysParams, children));
            Assert.Equal("临时", Single("select ChargeRuleName from tc_chargerule where ChargeRuleID=" + ruleA));
            Assert.Equal("2", Single("select count(*) from tc_timingchargerule where TimeingRule='" + timing + "'"));
            Assert.Equal("新", Single("select ParamName from pb_sysparam where RecordId=" + param));
            Assert.Equal("2", Single("select count(*) from tc_longchargerulechildtype where LongChargeRuleId=" + longRule));

            // min picks the first of the two stored rows, and the delete below targets the next
            // id, so exactly one row remains only if the two adds received consecutive ids.
            int timingId = Convert.ToInt32(Single("select min(Recordid) from tc_timingchargerule where TimeingRule='" + timing + "'"));
            int childId = Convert.ToInt32(Single("select min(RecordId) from tc_longchargerulechildtype where LongChargeRuleId=" + longRule));
            // A delete only needs the key, so the rule for ruleB is sent with an empty name.
            rules = new List<ChargeRule_SAAS> {
                new ChargeRule_SAAS { type = "update", chargeRuleList = new List<Model.tc_chargerule> { Rule(ruleA, "临时2") } },
                new ChargeRule_SAAS { type = "delete", chargeRuleList = new List<Model.tc_chargerule> { Rule(ruleB, "") } } };
            timings = new List<TimingChargeRule_SAAS> {
                new TimingChargeRule_SAAS { type = "update", timingChargeruleList = new List<tc_timingchargerule> {
                    new tc_timingchargerule { Recordid = timingId, TimeingRule = timing, RuleType = "改", TimingStartTime = DateTime.Now, CreateTime = DateTime.Now } } },
                new TimingChargeRule_SAAS { type = "delete", timingChargeruleList = new List<tc_timingchargerule> { new tc_timingchargerule { Recordid = timingId + 1 } } } };
            // This third-list update of ruleA is expected to win over the "临时2" update in rules,
            // so it must be applied after that list.
            List<ChargeRule_SAAS> weekly = new List<ChargeRule_SAAS> {
                new ChargeRule_SAAS { type = "update", chargeRuleList = new List<Model.tc_chargerule> { Rule(ruleA, "周规则") } } };
            children = new List<LongRuleChildType_SAAS> {
                new LongRuleChildType_SAAS { type = "update", longRuleChileTypeList = new List<tc_longchargerulechildtype> {
                    new tc_longchargerulechildtype { RecordId = childId, LongChargeRuleId = longRule, ChildRuleType = 5 } } },
                new LongRuleChildType_SAAS { type = "delete", longRuleChileTypeList = new List<tc_longchargerulechildtype> {
                    new tc_longchargerulechildtype { RecordId = childId + 1 } } } };
            Assert.True(dal.DealChargeRuleBySAAS(rules, timings, weekly, new List<SysParam_SAAS>(), children));
            Assert.Equal("周规则", Single("select ChargeRuleName from tc_chargerule where ChargeRuleID=" + ruleA));
            // Unlike role and operator deletes, charge rule, timing, child type and whitelist
            // deletes leave no row behind.
            Assert.Equal("0", Single("select count(*) from tc_chargerule where ChargeRuleID=" + ruleB));
            Assert.Equal("改", Single("select RuleType from tc_timingchargerule where Recordid=" + timingId));
            Assert.Equal("1", Single("select count(*) from tc_timingchargerule where TimeingRule='" + timing + "'"));
            // group_concat of the remaining rows yields "5" only when the updated row is the sole
            // survivor.
            Assert.Equal("5", Single("select group_concat(ChildRuleType) from tc_longchargerulechildtype where LongChargeRuleId=" + longRule));
        }

        [Fact]
        public void Whitelist()
        {
            // Whitelist rows use caller-chosen RecordIDs, so nothing has to be read back.
            int idA = TestData.Number(), idB = idA + 1;
            List<White_SAAS> whites = new List<White_SAAS> {
                new White_SAAS { type = "add", whiteList = new List<tc_usercarcodewhiteinfo> {
                    new tc_usercarcodewhiteinfo { RecordID = idA, CarCode = "粤W1", StartTime = DateTime.Now, EndTime = DateTime.Now, EventTime = DateTime.Now, CreateDate = DateTime.Now, UpdateDate = DateTime.Now },
                    new tc_usercarcodewhiteinfo { RecordID = idB, CarCode = "粤W2", StartTime = DateTime.Now, EndTime = DateTime.Now, EventTime = DateTime.Now, CreateDate = DateTime.Now, UpdateDate = DateTime.Now } } } };
            Assert.True(dal.DealWhiteBySAAS(whites));
            Assert.Equal("粤W2", Single("select CarCode from tc_usercarcodewhiteinfo where RecordID=" + idB));

            whites = new List<White_SAAS> {
                new White_SAAS { type = "update", whiteList = new List<tc_usercarcodewhiteinfo> {
                    new tc_usercarcodewhiteinfo { RecordID = idA, CarCode = "粤W9", UseCount = 3, StartTime = DateTime.Now, EndTime = DateTime.Now, EventTime = DateTime.Now, CreateDate = DateTime.Now, UpdateDate = DateTime.Now } } },
                new White_SAAS { type = "delete", whiteList = new List<tc_usercarcodewhiteinfo> { new tc_usercarcodewhiteinfo { RecordID = idB } } } };
            // The update changes CarCode and UseCount of idA, and the delete removes idB.
            Assert.True(dal.DealWhiteBySAAS(whites));
            Assert.Equal("粤W9", Single("select CarCode from tc_usercarcodewhiteinfo where RecordID=" + idA));
            Assert.Equal("3", Single("select UseCount from tc_usercarcodewhiteinfo where RecordID=" + idA));
            Assert.Equal("0", Single("select count(*) from tc_usercarcodewhiteinfo where RecordID=" + idB));
        }

        [Fact]
        public void AnUpdateThatMatchesNoRowFailsTheSync()
        {
            int role = TestData.Number();
            List<RoleGroup_SAAS> roles = Roles("add", Role(role, "丙"));
            // RoleID -1 matches no row, and this update batch comes after the add in the same
            // call.
            roles.AddRange(Roles("update", Role(-1, "无")));
            // The call returns false rather than throwing, and the add from the same call is not
            // kept.
            Assert.False(dal.DealOPBySAAS(new List<Operator_SAAS>(), roles));
            Assert.Equal("0", Single("select count(*) from pb_rolegroup where RoleID=" + role));
        }

        [Fact]
        public void AFailingCommandRollsTheWholeBatchBack()
        {
            int role = TestData.Number();
            // Seeds a committed role for the duplicate add below.
            Assert.True(dal.DealOPBySAAS(new List<Operator_SAAS>(), Roles("add", Role(role, "丁"))));
            int fresh = TestData.Number();
            // The fresh role comes before the duplicate, so its insert has already run when the
            // duplicate fails.
            List<RoleGroup_SAAS> roles = Roles("add", Role(fresh, "戊"), Role(role, "重复"));
            // The MySqlException reaches the caller; the call does not turn it into false.
            Assert.Throws<MySqlException>(() => dal.DealOPBySAAS(new List<Operator_SAAS>(), roles));
            // The missing fresh role and the unchanged name of the first role show that the whole
            // call was rolled back.
            Assert.Equal("0", Single("select count(*) from pb_rolegroup where RoleID=" + fresh));
            Assert.Equal("丁", Single("select RoleName from pb_rolegroup where RoleID=" + role));
        }
    }
}
