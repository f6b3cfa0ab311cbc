-- The server-wide procedures SQL Server keeps in master, for the linked server that
-- Sync.CreateLinkedServer (src/Sync/DataSync.cs) sets up: sp_addlinkedserver, sp_dropserver,
-- sp_addlinkedsrvlogin and sp_serveroption keep the linked servers in sys.servers, where SQL Server
-- lists them. The replacement looks for a procedure named sp_... here, as SQL Server does. Every
-- data source a linked server names here is this replacement, which serves all the databases.

CREATE OR REPLACE TABLE sys.servers (
    name NVARCHAR(128) NOT NULL PRIMARY KEY,
    product NVARCHAR(128) NULL,
    provider NVARCHAR(128) NULL,
    data_source NVARCHAR(4000) NULL,
    remote_name NVARCHAR(128) NULL,
    is_rpc_enabled BOOLEAN NOT NULL DEFAULT 0,
    is_rpc_out_enabled BOOLEAN NOT NULL DEFAULT 0
);

DELIMITER $$

CREATE OR REPLACE PROCEDURE sp_addlinkedserver(IN p_server NVARCHAR(128), IN p_srvproduct NVARCHAR(128), IN p_provider NVARCHAR(128), IN p_datasrc NVARCHAR(4000))
    INSERT INTO sys.servers (name, product, provider, data_source) VALUES (p_server, p_srvproduct, p_provider, p_datasrc)$$

CREATE OR REPLACE PROCEDURE sp_dropserver(IN p_server NVARCHAR(128), IN p_droplogins NVARCHAR(10))
    DELETE FROM sys.servers WHERE name = p_server$$

-- The login the linked server connects with (its password stays with the connection string).
CREATE OR REPLACE PROCEDURE sp_addlinkedsrvlogin(IN p_rmtsrvname NVARCHAR(128), IN p_useself NVARCHAR(8), IN p_locallogin NVARCHAR(128),
    IN p_rmtuser NVARCHAR(128), IN p_rmtpassword NVARCHAR(128))
    UPDATE sys.servers SET remote_name = p_rmtuser WHERE name = p_rmtsrvname$$

CREATE OR REPLACE PROCEDURE sp_serveroption(IN p_server NVARCHAR(128), IN p_optname NVARCHAR(35), IN p_optvalue NVARCHAR(10))
    UPDATE sys.servers
    SET is_rpc_enabled = IF(p_optname = 'rpc', p_optvalue = 'TRUE', is_rpc_enabled),
        is_rpc_out_enabled = IF(p_optname = 'rpc out', p_optvalue = 'TRUE', is_rpc_out_enabled)
    WHERE name = p_server$$

DELIMITER ;
