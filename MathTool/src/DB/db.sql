-- Schema and seed rows of dll/db.dll, the program's database (an Access file under Windows,
-- a SQLite file here). The build runs this file through sqlite3 when dll/db.dll is absent beside
-- the program (CreateDb.targets) and never overwrites an existing one.
CREATE TABLE func (
  id        INTEGER PRIMARY KEY AUTOINCREMENT,      -- Access: AutoNumber (Long)
  title     TEXT    NOT NULL DEFAULT '',            -- Access: Text(50)
  funcname  TEXT    NOT NULL DEFAULT '',            -- Access: Text(50)  (UI MaxLength 15)
  funcvalue INTEGER NOT NULL,                       -- Access: Long; system 1..42, user/forecast = CustomFunc.id
  sort      INTEGER NOT NULL DEFAULT 0,             -- Access: Long; = length(funcname)
  type      INTEGER NOT NULL DEFAULT 1,             -- Access: Integer/Long; 0 system, 1 user, 2 forecast
  exp       TEXT    NOT NULL DEFAULT '',            -- Access: Text(100..255)  (written as VarChar(50))
  use       TEXT    NOT NULL DEFAULT '',            -- Access: Text(255)       (written as VarChar(250))
  txt       TEXT    NOT NULL DEFAULT '',            -- Access: Memo            (written as LongVarChar)
  autor     TEXT    NOT NULL DEFAULT '',            -- Access: Text(50); never written by the code
  addtime   DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP, -- Access: Date/Time, Default =Now()
  [order]   INTEGER NOT NULL DEFAULT 0              -- Access: Long, Default 0; never written
);
CREATE TABLE CustomFunc (
  id         INTEGER PRIMARY KEY,                   -- NOT autonumber: inserted = func.funcvalue
  parm       TEXT    NOT NULL DEFAULT '',           -- Access: Text(50)
  expression TEXT    NOT NULL DEFAULT '',           -- Access: Memo
  line       INTEGER NOT NULL DEFAULT 0             -- Access: Long
);
CREATE TABLE const (
  id         INTEGER PRIMARY KEY AUTOINCREMENT,
  title      TEXT NOT NULL DEFAULT '',              -- Text(50)
  constname  TEXT NOT NULL DEFAULT '',              -- Text(50) (UI 15)
  constvalue TEXT NOT NULL DEFAULT '',              -- Memo / Text(255) (written as LongVarChar)
  exp        TEXT NOT NULL DEFAULT '',              -- Text(100..255) (written as VarChar(50))
  use        TEXT NOT NULL DEFAULT '',              -- Text(255)/Memo; read only
  txt        TEXT NOT NULL DEFAULT '',              -- Memo; read only
  sort       INTEGER NOT NULL DEFAULT 0             -- Long, Default 0; never written
);
CREATE TABLE Operation (
  id        INTEGER PRIMARY KEY AUTOINCREMENT,
  title     TEXT NOT NULL DEFAULT '',               -- Text(50)
  Operation TEXT NOT NULL DEFAULT '',               -- Text(50) (UI 15)
  exp       TEXT NOT NULL DEFAULT '',               -- Text(100..255) (written as VarChar(50))
  use       TEXT NOT NULL DEFAULT '',               -- Memo (written as LongVarChar, UI 255)
  txt       TEXT NOT NULL DEFAULT '',               -- Memo; read only
  sort      INTEGER NOT NULL DEFAULT 0              -- Long, Default 0; never written
);
CREATE TABLE useinfo (
  id      INTEGER PRIMARY KEY AUTOINCREMENT,
  title   TEXT NOT NULL DEFAULT '',
  txt     TEXT NOT NULL DEFAULT '',
  addtime DATETIME NOT NULL DEFAULT CURRENT_TIMESTAMP
);
CREATE TABLE info (
  id       INTEGER PRIMARY KEY AUTOINCREMENT,       -- read with Convert.ToInt16
  startwin INTEGER NOT NULL DEFAULT 0,              -- 0..4
  Calc     INTEGER NOT NULL DEFAULT 0,
  Img      INTEGER NOT NULL DEFAULT 0,
  YuCe     INTEGER NOT NULL DEFAULT 0,
  SeZhi    INTEGER NOT NULL DEFAULT 0,
  Help     INTEGER NOT NULL DEFAULT 0
);

-- System functions 1-42 (type 0), in the help tree's order by addtime desc.
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('排列数(阶乘)','a',1,1,0,'a(m,k)=m(m-1)…(m-k+1)；a(n)=n!','a(m,k) 或 a(n)。例：a(5,2)=20；a(5)=120','两个数时大数取m、小数取k，顺序可任意；只给一个数时返回其阶乘。','系统','2008-01-01 11:59:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('组合数','c',2,1,0,'c(m,k)=m!/(k!(m-k)!)','c(m,k)。例：c(5,2)=10','两个数时大数取m、小数取k，顺序可任意；只给一个数时返回1。','系统','2008-01-01 11:58:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('元素个数函数','n',3,1,0,'n(数集)=数列或矩阵的元素个数','例：n(3,5,7,9)=4；n(1,2;3,4)=4','单个数返回1；矩阵返回行数×列数。','系统','2008-01-01 11:57:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('正切函数(tg)','tg',4,2,0,'tg(x)=tan(x)，x为弧度','例：tg(pi/4)=1','与tan相同（旧教材写法tg）。数列、矩阵逐元素计算。','系统','2008-01-01 11:56:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('常用对数函数','lg',5,2,0,'lg(x)=以10为底的对数','例：lg(1000)=3','数列、矩阵逐元素计算。','系统','2008-01-01 11:55:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('自然对数函数','ln',6,2,0,'ln(x)=以e为底的对数','例：ln(10)=2.302585','数列、矩阵逐元素计算。','系统','2008-01-01 11:54:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('正弦函数','sin',7,3,0,'sin(x)，x为弧度','例：sin(pi/6)=0.5','数列、矩阵逐元素计算。','系统','2008-01-01 11:53:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('余弦函数','cos',8,3,0,'cos(x)，x为弧度','例：cos(pi/3)=0.5','数列、矩阵逐元素计算。','系统','2008-01-01 11:52:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('正切函数','tan',9,3,0,'tan(x)，x为弧度','例：tan(pi/4)=1','数列、矩阵逐元素计算。','系统','2008-01-01 11:51:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('余切函数','cot',10,3,0,'cot(x)=1/tan(x)','例：cot(pi/4)=1','数列、矩阵逐元素计算。','系统','2008-01-01 11:50:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('正割函数','sec',11,3,0,'sec(x)=1/cos(x)','例：sec(pi/3)=2','数列、矩阵逐元素计算。','系统','2008-01-01 11:49:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('余割函数','csc',12,3,0,'csc(x)=1/sin(x)','例：csc(pi/6)=2','数列、矩阵逐元素计算。','系统','2008-01-01 11:48:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('对数函数','log',13,3,0,'log(x)=ln(x)；log(a,b)=以a为底b的对数','例：log(2,8)=3；log(10)=2.302585','两个数时第一个数为底数。','系统','2008-01-01 11:47:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('向下取整函数','floor',14,5,0,'floor(x)=不大于x的最大整数','例：floor(2.7)=2；floor(-2.5)=-3','数列、矩阵逐元素计算。','系统','2008-01-01 11:46:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('向上取整函数','ceil',15,4,0,'ceil(x)=不小于x的最小整数','例：ceil(2.1)=3','数列、矩阵逐元素计算。','系统','2008-01-01 11:45:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('符号函数','sgn',16,3,0,'sgn(x)=1(x>0)，0(x=0)，-1(x<0)','例：sgn(-3)=-1','数列、矩阵逐元素计算。','系统','2008-01-01 11:44:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('随机函数','rand',17,4,0,'rand(k)=0到10^k之间的随机整数','例：rand(2) 得0~100的随机整数','数列、矩阵逐元素生成。','系统','2008-01-01 11:43:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('定积分','djf',18,3,0,'djf(f(x)|a,b)=f(x)在[a,b]上的定积分','例：djf(x^2|0,1)=0.333333；djf(x^2-1) 在曲线与X轴两交点间积分','|后为积分限；只给一条曲线g(x)时在f与g的交点间对f-g积分；不写|时在f与X轴交点间积分；多于两个积分限时逐段积分得数列。','系统','2008-01-01 11:42:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('求和函数','sum',19,3,0,'sum(数集)=全部元素之和','例：sum(1,2,3,4)=10','矩阵为全部元素之和。','系统','2008-01-01 11:41:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('平均值函数','avg',20,3,0,'avg(数集)=算术平均值','例：avg(1,2,3,4)=2.5','','系统','2008-01-01 11:40:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('最大值函数','max',21,3,0,'max(数集)=最大的元素','例：max(3,9,2)=9','','系统','2008-01-01 11:39:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('最小值函数','min',22,3,0,'min(数集)=最小的元素','例：min(3,9,2)=2','','系统','2008-01-01 11:38:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('方差函数','var',23,3,0,'var(数集)=样本方差(除以n-1)','例：var(2,4,6)=4','矩阵按全部元素计算。','系统','2008-01-01 11:37:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('标准差函数','std',24,3,0,'std(数集)=样本标准差=√var','例：std(2,4,6)=2','矩阵按全部元素计算。','系统','2008-01-01 11:36:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('双曲正弦函数','sinh',25,4,0,'sinh(x)=(e^x-e^-x)/2','例：sinh(1)=1.175201','','系统','2008-01-01 11:35:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('双曲余弦函数','cosh',26,4,0,'cosh(x)=(e^x+e^-x)/2','例：cosh(1)=1.543081','','系统','2008-01-01 11:34:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('双曲正切函数','tanh',27,4,0,'tanh(x)=sinh(x)/cosh(x)','例：tanh(1)=0.761594','','系统','2008-01-01 11:33:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('双曲余切函数','coth',28,4,0,'coth(x)=cosh(x)/sinh(x)','例：coth(1)=1.313035','','系统','2008-01-01 11:32:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('双曲正割函数','sech',29,4,0,'sech(x)=2/(e^x+e^-x)','例：sech(1)=0.648054','','系统','2008-01-01 11:31:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('双曲余割函数','csch',30,4,0,'csch(x)=2/(e^x-e^-x)','例：csch(1)=0.850918','','系统','2008-01-01 11:30:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('矩阵求逆函数','inv',31,3,0,'inv(方阵)=逆矩阵','例：inv(1,2;3,4)=-2,1;1.5,-0.5','只能对行数等于列数的矩阵求逆。','系统','2008-01-01 11:29:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反正切函数','atan',32,4,0,'atan(x)=arctan(x)','例：atan(1)=0.785398','','系统','2008-01-01 11:28:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反正弦函数','asin',33,4,0,'asin(x)=arcsin(x)，|x|≤1','例：asin(0.5)=0.523599','','系统','2008-01-01 11:27:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反余弦函数','acos',34,4,0,'acos(x)=arccos(x)，|x|≤1','例：acos(0.5)=1.047198','','系统','2008-01-01 11:26:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反余切函数1','acot',35,4,0,'acot(x)=atan(1/x)','例：acot(2)=0.463648','数列、矩阵逐元素计算。','系统','2008-01-01 11:25:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反余切函数2','arccot',36,6,0,'arccot(x)=atan(1/x)+π/2','例：arccot(2)=2.034444','数列、矩阵逐元素计算。','系统','2008-01-01 11:24:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反正割函数','asec',37,4,0,'asec(x)=atan(x/√(x²-1))+sgn(x-1)·π/2，|x|>1','例：asec(2)=2.427868','按上式计算，与arccos(1/x)不同（asec(2)不等于1.047198）。数列、矩阵逐元素计算。','系统','2008-01-01 11:23:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反余割函数','acsc',38,4,0,'acsc(x)=atan(x/√(x²-1))+(sgn(x)-1)·π/2，|x|>1','例：acsc(2)=0.857072','按上式计算，与arcsin(1/x)不同（acsc(2)不等于0.523599）。数列、矩阵逐元素计算。','系统','2008-01-01 11:22:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反双曲正弦函数','asinh',39,5,0,'asinh(x)=ln(x+√(x²+1))','例：asinh(1)=0.881374','','系统','2008-01-01 11:21:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反双曲余弦函数','acosh',40,5,0,'acosh(x)=ln(x+√(x²-1))，x≥1','例：acosh(2)=1.316958','','系统','2008-01-01 11:20:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('反双曲余切函数','acoth',41,5,0,'acoth(x)=ln((x+1)/(x-1))/2，|x|>1','例：acoth(2)=0.549306','数列、矩阵逐元素计算。','系统','2008-01-01 11:19:00',0);
INSERT INTO func(title,funcname,funcvalue,sort,type,exp,use,txt,autor,addtime,[order]) VALUES('向量生成函数','m',42,1,0,'m(n)=1,2,…,n；m(n,v)=n个v；m(r,c,v)=r×c矩阵','例：m(4)=1,2,3,4；m(3,5)=5,5,5；m(2,3,0)=2×3零矩阵','类似Mathcad的向量函数。','系统','2008-01-01 11:18:00',0);
-- Operators, shown in order by sort desc.
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('赋值','=','把右边的结果存入左边的变量','a=1,2,3；a= 删除变量a；a[2]=5 改数列第2个元素；b[1,2]=5 改矩阵元素','在表达式计算之前处理。',720);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('解方程','{ }','求解方程或方程组','x^2-4=0 或 {x^2-4=0}；方程组用空格分隔：{x+y=3 x-y=1}；r={x^2=4} 把解存入r','左边不是单个变量名的等式按方程求解。',710);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('函数调用','f( )','调用系统函数或自定义函数','sin(pi/6)；多个参数用逗号：log(2,8)','',700);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('括号','( )','改变运算顺序，最内层先算','(1+2)*3=9','',690);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('绝对值与行列式','| |','数取绝对值；数集逐元素取绝对值；方阵求行列式','|-3|=3；|1,2;3,4|=-2','',680);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('数集运算符','[ ]','方括号内的数集/矩阵运算符，见各[ ]条目','(1,2,3)[+](2,5)=1,2,3,5','可写在操作数后面或前面：x[op] 或 [op]x；两个操作数时写 A[op]B。',670);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('乘方','^','a^b为a的b次方；a^ 为平方','2^10=1024；3^=9','^ ~ ! % 同级，从左到右。',660);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('开方','~','a~b为a开b次方，即a^(1/b)；a~ 为平方根','8~3=2；9~=3','',650);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('阶乘','!','n!为阶乘；a!b为从a到b的连乘积','5!=120；3!5=60','',640);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('百分号','%','a%=a/100','50%=0.5','',630);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('乘','*','乘法；矩阵满足条件时按矩阵乘法','3*4=12；(1,2)*(1,2;3,4)=7,10','前矩阵列数=后矩阵行数时为矩阵乘法，否则同型矩阵对应元素相乘。',620);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('除','/','除法，数集对应元素相除','7/2=3.5','',610);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('整除','\','向下取整的除法','7\2=3；(-7)\2=-4（-7\2按-(7\2)=-3计算）','',600);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('取余',':','求余数，符号与被除数相同','7:3=1；(-7):3=-1','',590);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('连乘','**','a**b=a×(a+1)×…×b','3**5=60','内部符号为$，与* / \ :同级。',580);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('连加','#','a#=a+(a-1)+…+1；a#b=a+(a+1)+…+b','4#=10；3#5=12','优先级低于乘除、高于加减。',570);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('加','+','加法；也作正号','1+2=3；(1,2,3)+1=2,3,4','',560);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('减','-','减法；也作负号','5-3=2；-(1,2)=-1,-2','',550);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('连加(++)','++','a++b=a+(a+1)+…+b，与加减同级','1++4=10','内部符号为`。',540);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('连接','&','把数或数集首尾连接成数列(保留重复)','1&2&3=1,2,3；(1,2)&(2,3)=1,2,2,3','',530);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('数列分隔符',',','逗号或空格分隔数列元素','1,2,3 或 1 2 3','',520);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('矩阵行分隔符',';','分号分隔矩阵的行，短行补0','1,2;3,4 为2行2列矩阵','',510);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('数集连接[&]','[&]','两数集首尾连接(保留重复)','(1,2)[&](2,3)=1,2,2,3','',500);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('并集','[+]','两数集的并集(去掉重复)','(1,2,3)[+](2,5)=1,2,3,5','',490);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('差集与去重','[-]','A[-]B为属于A不属于B的元素；A[-]为去掉重复','(1,2,3)[-](2)=1,3；(1,1,2)[-]=1,2','',480);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('交集','[*]','两数集的公共元素','(1,2,3)[*](2,3,4)=2,3','',470);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('对称差','[/]','只属于其中一个数集的元素','(1,2,3)[/](2,3,4)=1,4','',460);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('反差集','[\]','B中有而A中没有的元素','(1,2,3)[\](2,3,4)=4','',450);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('重复元素','[!!]','合并后出现两次及以上的元素','(1,2,3)[!!](2,3,4)=2,3','',440);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('唯一元素','[!]','合并后只出现一次的元素','(1,2,3)[!](2,3,4)=1,4','',430);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('中位数','[|]','去重排序后的中位数','(1,2,2,3)[|]=2；(1,2,3,4)[|]=2.5','',420);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('最大值与大于筛选','[>]','单独用求最大值；A[>]b取A中大于b的元素','(3,9,2)[>]=9；(3,9,2)[>]2=3,9','两个数时取较大者。',410);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('最小值与小于筛选','[<]','单独用求最小值；A[<]b取A中小于b的元素','(3,9,2)[<]=2；(3,9,2)[<]5=3,2','两个数时取较小者。',400);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('等于筛选','[=]','A[=]b取A中等于b的元素','(1,2,2,3)[=]2=2,2','两个数比较时相等为1，不等为0。',390);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('大于等于筛选','[>=]','A[>=]b取A中大于等于b的元素，也可写[=>]','(1,2,3)[>=]2=2,3','两个数时取较大者。',380);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('小于等于筛选','[<=]','A[<=]b取A中小于等于b的元素，也可写[=<]','(1,2,3)[<=]2=1,2','两个数时取较小者。',370);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('不等于筛选','[!=]','A[!=]b取A中不等于b的元素','(1,2,3)[!=]2=1,3','',360);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('算术平均','[~]','数集的算术平均值','(1,2,3,4)[~]=2.5','',350);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('调和平均','[/~]','n除以各元素倒数之和','(1,2,4)[/~]=1.714286','',340);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('几何平均','[*~]','各元素乘积开n次方','(2,8)[*~]=4','',330);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('样本方差','[~^]','样本方差(除以n-1)','(2,4,6)[~^]=4','',320);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('样本标准差','[~~]','样本标准差','(2,4,6)[~~]=2','',310);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('数集求和','[++]','全部元素之和','(1,2,3)[++]=6','内部符号为[`]。',300);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('数集连乘','[**]','全部元素之积','(1,2,3,4)[**]=24','内部符号为[$]。',290);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('累加','[&+]','逐项累计和','(1,2,3)[&+]=1,3,6','',280);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('累减','[&-]','首项不变，其余为后项减前项','(1,4,9)[&-]=1,3,5','',270);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('逆矩阵','[-1]','方阵的逆矩阵','(1,2;3,4)[-1]=-2,1;1.5,-0.5','',260);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('转置','[t]','矩阵转置；数列转为列矩阵','(1,2;3,4)[t]=1,3;2,4','',250);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('数集元素个数','[n]','元素个数','(3,5,7)[n]=3','',240);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('极差','[><]','最大值减最小值','(3,9,2)[><]=7','',230);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('众数','[|*|]','出现次数最多的元素及次数(值,次数)','(1,2,2,3)[|*|]=2,2','',220);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('升序排列','[<<]','从小到大排序(矩阵按行重新填充)','(3,1,2)[<<]=1,2,3','',210);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('降序排列','[>>]','从大到小排序','(3,1,2)[>>]=3,2,1','',200);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('反转','[<>]','数列倒序；矩阵旋转180度','(1,2,3)[<>]=3,2,1','',190);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('求倒数','[&/]','每个元素取倒数','(1,2,4)[&/]=1,0.5,0.25','',180);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('倒数和','[/+]','各元素倒数之和(并联电阻为其倒数)','(2,2)[/+]=1','',170);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('行数','[r]','矩阵的行数(数列为1)','(1,2;3,4;5,6)[r]=3','',160);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('列数','[c]','矩阵的列数(数列为元素个数)','(1,2,3;4,5,6)[c]=3','',150);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('频数表','[^]','(值,次数)两列矩阵；[^1]~[^4]指定排序','(1,2,2,3)[^]=2,2;1,1;3,1','[^]或[^1]按次数降序，[^2]按次数升序，[^3]按值降序，[^4]按值升序。',140);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('取元素','[k]','取第k个元素(从1开始，越界取首/末)','(5,6,7)[2]=6','矩阵按行展开后取；k可以是表达式。',130);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('矩阵元素','[i,j]','取矩阵第i行第j列','(1,2;3,4)[2,1]=3','i、j可以是表达式。',120);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('移动平均','[~k]','k项移动平均','(1,3,5,7)[~2]=2,4,6','',110);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('取列','[cP]','取矩阵第P列；数列取第P个元素','(1,2;3,4)[c2]=2;4','',100);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('取多列','[cP,Q]','从第P列起取Q列(Q为0取到末尾)','(1,2,3;4,5,6)[c2,2]=2,3;5,6','',90);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('列替换与交换','[cP=cQ]','A[cP=cQ]B用B第Q列替换A第P列；A[cP=cQ]交换两列','(1,2;3,4)[c1=c2]=2,1;4,3','A[cP=cQ]x 把第P列全部置为x。',80);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('取行','[rP]','取矩阵第P行','(1,2;3,4)[r2]=3,4','',70);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('取多行','[rP,Q]','从第P行起取Q行(Q为0取到末尾)','(1,2;3,4;5,6)[r2,2]=3,4;5,6','',60);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('行替换与交换','[rP=rQ]','A[rP=rQ]B用B第Q行替换A第P行；A[rP=rQ]交换两行','(1,2;3,4)[r1=r2]=3,4;1,2','A[rP=rQ]x 把第P行全部置为x。',50);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('追加行','[+r]','把B追加到A的下方','(1,2)[+r](3,4)=1,2;3,4','',40);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('追加第P行','[+rP]','把B(或A自身)的第P行追加到A下方','(1,2;3,4)[+r1]=1,2;3,4;1,2','',30);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('追加列','[+c]','把B追加到A的右边','(1;2)[+c](3;4)=1,3;2,4','',20);
INSERT INTO Operation(title,Operation,exp,use,txt,sort) VALUES('追加第P列','[+cP]','把B(或A自身)的第P列追加到A右边','(1,2;3,4)[+c1]=1,2,1;3,4,3','',10);
-- Constants.
INSERT INTO const(title,constname,constvalue,exp,use,txt,sort) VALUES('圆周率','pi','3.141592653589793','圆周率π','例：sin(pi/6)=0.5','',2);
INSERT INTO const(title,constname,constvalue,exp,use,txt,sort) VALUES('自然常数','e','2.718281828459045','自然对数的底e','例：ln(e)=1；e^2=7.389056','',1);
-- Help topics under 其他相关说明.
INSERT INTO useinfo(title,txt,addtime) VALUES('输入格式说明','数：整数或小数，如 3、-2.5。
数列：元素用逗号或空格分隔，如 1,2,3 或 1 2 3。
矩阵：用分号分隔各行，如 1,2;3,4 为2行2列矩阵；较短的行用0补齐。
变量：a=1,2,3 把结果存入变量a；a= 删除变量a。变量名不能以数字开头，不能含运算符和下划线。
函数：如 sin(pi/6)；多个参数用逗号分隔，如 log(2,8)。三角函数按弧度计算。
运算顺序：括号，绝对值与[ ]运算，^ ~ ! %，* / \ : **，#，+ - ++，&，最后是 , 和 ;。','2008-01-01 12:01:00');
INSERT INTO useinfo(title,txt,addtime) VALUES('方程与方程组','含有未知数的等式按方程求解，如 x^2-4=0 得 x=2 和 x=-2；也可写成 {x^2-4=0}。
等号左边只有一个变量名时是赋值，不是方程。
方程组写在一对大括号内，各方程用空格分隔，如 {x+y=3 x-y=1}。
r={x^2=4} 把方程的解存入变量r。
已定义的变量和常量（如pi、e）按已知数计算，不能作未知数。','2008-01-01 12:02:00');
INSERT INTO useinfo(title,txt,addtime) VALUES('定积分的计算','用 djf 函数计算定积分，竖线 | 后写积分限：
djf(x^2|0,1)=0.333333 为x^2从0到1的积分。
只写一个积分限时从0积到该值，如 djf(x^2|1)。
多于两个积分限时逐段积分，结果为数列。
竖线后写另一条曲线g(x)时，在两曲线的交点之间对f(x)-g(x)积分。
不写竖线时，在曲线与X轴的交点之间积分，如 djf(x^2-1)。','2008-01-01 12:03:00');
INSERT INTO useinfo(title,txt,addtime) VALUES('用户函数的编写','在设置的“函数”页“添加函数”中填写函数名称、调用符号（调用时用的名字）、调用参数和函数主体。
调用参数：用逗号分隔的参数名，如 x,y；调用时按顺序代入，如 f(2,3)。
函数主体只有一行时按表达式计算，自动加上 return，如 x^2+y。
函数主体有多行时逐行执行，用 return 返回结果；以 // 开头的行是注释。
函数主体中的字母按小写处理。','2008-01-01 12:04:00');
INSERT INTO useinfo(title,txt,addtime) VALUES('用户函数的命令','函数主体中每行可以是表达式，或以下命令之一：
return 表达式：结束并返回表达式的值。
set 变量=表达式：计算后把值存入变量，调用处也能使用该变量。
print 文字：输出文字，{表达式} 换成它的值，<sN> 换成N个空格，<r> 换行。
check 原始数列,模型数列：输出预测结果的检验。
if 条件 / elseif 条件 / else / endif：条件用 > < = >= <= <> 比较，用 and、or 连接。
for 终值 / for 初值,终值 / for 初值,步长,终值：开始循环，循环变量为 _for；next 回到循环开始，break 跳出循环。','2008-01-01 12:05:00');
