/*
 * Builds and queries the scope stack used when walking statements: index 0 is the innermost scope,
 * push adds a fresh empty one, and set records an alias there.
 */
namespace elmevio.odl_sql.engine.impl.virtualdriver.helpers {
   using elmevio.odl_sql.engine.impl.virtualdriver.types;
   
   public class StmtEnvUtil {
      public static StmtEnv createEmpty() {
         StmtEnv env = StmtEnv.EMPTY;
         return env;
      }
      
      public static StmtEnv set(StmtEnv env, string tableAlias) {
         TablesNames tables = env.get(0);
         tables = tables.put(TableAlias.create(tableAlias));
         StmtEnv newEnv = env.put(0, tables);
         return newEnv;
      }
      
      public static StmtEnv push(StmtEnv env) {
         StmtEnv newEnv = env.insert(0, TablesNames.EMPTY);
         return newEnv;
      }
      
      /// <summary>
      /// True only when exactly one scope holds the alias; zero or several matching scopes give
      /// false.
      /// </summary>
      public static bool isNotCovered(StmtEnv env, string tableAlias) {
         int count = 0;
         for (int size = env.size(), i = 0; i < size; i++) {
            if (env.get(i).hasKey(tableAlias)) {
               count++;
            }
         }
         
         bool r = count == 1;
         return r;
      }
   }
}
