using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using MELDADEX.APP.Common.Helper;

namespace MELDADEX.RMSPOP.Common
{    
    /// <summary>
    /// Database 정보용도의 추상화 클래스    
    /// 각각의 객체 생성하여 사용 : 잘못된 사전준비 방지
    /// </summary>
    public abstract class AppDb
    {   
        #region Structure 

        /// <summary>
        /// 설치 파일 정보를 담는 클래스
        /// </summary>
        public class AppDbAction
        {
            /// <summary>
            /// 스크립트 파일의 버전
            /// </summary>
            double dbVersion = 0.0;
            public double DbVersion
            {
                get { return dbVersion; }
                set { dbVersion = value; }
            }

            /// <summary>
            /// 작업의 구분
            /// </summary>
            DbActionEnum action = 0;
            public DbActionEnum Action
            {
                get { return action; }
                set { action = value; }
            }

            /// <summary>
            /// 실제 설치파일 (실행 Stream 개체.)
            /// </summary>
            Stream cmd = null;
            public Stream Command
            {
                get { return cmd; }
                set { cmd = value; }
            }


            /// <summary>
            /// The database version is copied from db when this object is built, so later changes
            /// to db.DbVersion do not reach it. Command stays null until the caller sets it.
            /// </summary>
            public AppDbAction(AppDb db, DbActionEnum action)
            {
                this.action = action;                
                this.dbVersion = db.DbVersion;
            }
        }

        #endregion

        #region Global Properties

        int appID;
        string appName;
        double appVersion;
        double dbVersion;
        StoreType dbType;

        /// <summary>
        /// 제품ID
        /// </summary>
        public int AppID { get { return appID; } }

        /// <summary>
        /// 제품명
        /// </summary>
        public string AppName { get { return appName; } }

        /// <summary>
        /// 제품의 버전
        /// </summary>
        public double AppVersion { get { return appVersion; } }

        /// <summary>
        /// 데이터베이스 버전
        /// </summary>
        public double DbVersion { get { return dbVersion; } set { dbVersion = value; } }

        /// <summary>
        /// 데이터베이스 타입 : 제품별 설치 시 각각 db에 설치정보가 저장되어 있어ㅑ 하므로, dbType를 설정하여 조회 시 제품의 dbtype에 적합한 것만 조회한다.!!!!
        /// </summary>
        public StoreType DbType { get { return dbType; } set { dbType = value; } }

        #endregion

        #region Constructor

        /// <summary>
        /// DbVersion and DbType are not set here. They stay 0.0 and the enum default until
        /// assigned.
        /// </summary>
        public AppDb(int appID, string appName, double appVersion)
        {
            this.appID = appID;
            this.appName = appName;
            this.appVersion = appVersion;            
        }
        #endregion

        #region Method(Abstract)

        /// <summary>
        /// dll 내부에서 action 정보 등을 set하여 return시킨다.
        /// </summary>
        /// <param name="action">스크립트의 구분</param>        
        /// <returns>스크립트 정보</returns>
        public abstract AppDbAction GetAction(DbActionEnum action);

        /// <summary>
        /// dll 내부에서 스크립트 파일의 구분을 배열화시켜 return시킨다.
        /// </summary>        
        /// <returns>스크립트 구분의 배열값</returns>
        public abstract ArrayList GetActionList();


        #endregion

        #region Method(Virtual)

        /// <summary>
        /// dll 내부에서 스크립트 파일의 구분을 배열화시켜 return 시킨다.
        /// </summary>
        public virtual IEnumerable<AppDbAction> GetActionList_Install()
        {
            return null;
        }

        #endregion

        #region Method(Virtual-Any more)

        /// <summary>
        /// These are overridable hooks that receive the open transaction. The defaults do nothing.
        /// </summary>
        public virtual void BeforeProcessScript(AppDbAction dba, SqlTransaction tran) { }
        
        public virtual void AfterProcessScript(AppDbAction dba, SqlTransaction tran) { }

        #endregion
    }
}
