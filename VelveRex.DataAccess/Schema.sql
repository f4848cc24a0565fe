-- The tables of Maps/VelveRex.xml in a company database. stubs/start-mariadb.sh applies it.
create table if not exists Menu (
    ID int not null auto_increment primary key,
    MenuName nvarchar(100), PageName nvarchar(100), PageID nvarchar(50), PageType nvarchar(50),
    [Procedure] nvarchar(100), Comment nvarchar(500)
) engine = InnoDB;

create table if not exists ConditionConfig (
    ID int not null auto_increment primary key,
    ConditionName nvarchar(100), Type nvarchar(50), PageID nvarchar(50), DisplayName nvarchar(100),
    Attach nvarchar(500), IsDisplay bit not null, IsNecessary bit not null, DefaultValue nvarchar(200),
    FieldRename nvarchar(100), TableName nvarchar(100), TableRename nvarchar(100), KindList int not null,
    QueryType int not null, ConfigFieldID bigint not null, IsTableRename bit not null
) engine = InnoDB;

create table if not exists DisplayConfig (
    ID int not null auto_increment primary key,
    FieldName nvarchar(100), Type nvarchar(50), PageID nvarchar(50), DisplayName nvarchar(100),
    Visible bit not null, Auth nvarchar(100), Version nvarchar(50), ColumnWidth nvarchar(20), IsSub bit not null,
    FieldRename nvarchar(100), TableName nvarchar(100), TableRename nvarchar(100), KindList int not null,
    ConfigFieldID bigint not null, IsTableRename bit not null
) engine = InnoDB;

create table if not exists UserButtonConfig (
    ID int not null auto_increment primary key,
    PageID nvarchar(50), Name nvarchar(100), ClickEventName nvarchar(100), ClickEventCode text,
    IsVisible bit not null, CreateDate datetime not null
) engine = InnoDB;
