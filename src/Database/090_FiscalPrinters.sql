-- The fiscal printer and fiscal server settings of the first till (store 1, till 1), pointing at the
-- stand-ins on this machine: the Epson intelligent printer (stubs/Devices, port 18080), the Olivetti
-- driver program in the folder Olivetti beside the program, and the Custom RT server
-- (stubs/CustomRTServer, port 18443, its user and password, and the key that signs the documents).
-- The till's printer is connected: the Epson printer (the default maker) of the device stand-ins
-- prints its receipts, which the Custom RT server registers.
INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime) VALUES
    ('IsPrinterConnected', 1, 1, 'True', 'A fiscal printer is connected to this till', NOW()),
    ('PrinterEthernetIP', 1, 1, '127.0.0.1', 'Address of the fiscal printer on the network', NOW()),
    ('PrinterEthernetPort', 1, 1, '18080', 'TCP port of the fiscal printer', NOW()),
    ('OlivettiDriverFolder', 1, 1, 'Olivetti', 'Folder of the Olivetti printer''s driver program ElaExecute (absolute, or relative to the program''s folder)', NOW()),
    ('IsFiscalServerConnected', 1, 1, 'True', 'A fiscal server registers this till''s receipts', NOW()),
    ('FiscalServerEthernetIP', 1, 1, '127.0.0.1:18443', 'Address of the fiscal server (host, or URL starting with http)', NOW()),
    ('UniqueIdentifierCROnServer', 1, 1, '1', 'Identifier of this till on the fiscal server', NOW()),
    ('CTMUsername.CTMUserName', 1, NULL, 'norvovik', 'CTM Username Parameter', NOW()),
    ('CTMPassword.CTMPassword', 1, NULL, 'norvovik-rt', 'CTM Password Parameter', NOW()),
    ('CTMServerKey.CTMServerKey', 1, NULL, 'norvovik-rt-key', 'CTM Server Key Parameter', NOW());
