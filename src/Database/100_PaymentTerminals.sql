-- The payment terminals of store 1 and the services its wallets use, all pointing at the stand-ins
-- of stubs/PaymentServers (127.0.0.1, ports of its appsettings.json). The terminal codes POSTerminal1
-- (PosApp.PaymentTerminal) and POSTerminal2 (PosApp.PaymentTerminal2) keep their settings as
-- "code.Name"; both P17 terminal ids share the one stand-in device. The Satispay key pair is the
-- stand-in's test key: its public half is the one stubs/PaymentServers/appsettings.json knows.

INSERT INTO Settings (KeyName, StoreId, Value, Description, CreateTime) VALUES
    (N'POSTerminal1.Type', 1, N'P17', N'Payment terminal type: P17, PagaPiano, Satispay or Scalapay', NOW()),
    (N'POSTerminal1.TerminalId', 1, N'10000001', N'Payment Terminal Ingienico TerminalID', NOW()),
    (N'POSTerminal1.CodiceAzienda', 1, N'97000', N'Payment Terminal Ingienico CompanyCode for multipos environments', NOW()),
    (N'POSTerminal1.PortType', 1, N'ETHERNET', N'Payment Terminal Ingienico Communication Port [ETHERNET/COM]', NOW()),
    (N'POSTerminal1.EthernetIP', 1, N'127.0.0.1', N'Payment Terminal Ingienico IP Address for Amount Exchange', NOW()),
    (N'POSTerminal1.EthernetPort', 1, N'12346', N'Payment Terminal Ingienico Port for Amount Exchange', NOW()),
    (N'POSTerminal2.Type', 1, N'PagaPiano', N'Payment terminal type: P17, PagaPiano, Satispay or Scalapay', NOW()),
    (N'POSTerminal2.TerminalId', 1, N'10000002', N'Payment Terminal Ingienico TerminalID', NOW()),
    (N'POSTerminal2.CodiceAzienda', 1, N'97000', N'Payment Terminal Ingienico CompanyCode for multipos environments', NOW()),
    (N'POSTerminal2.PortType', 1, N'ETHERNET', N'Payment Terminal Ingienico Communication Port [ETHERNET/COM]', NOW()),
    (N'POSTerminal2.EthernetIP', 1, N'127.0.0.1', N'Payment Terminal Ingienico IP Address for Amount Exchange', NOW()),
    (N'POSTerminal2.EthernetPort', 1, N'12346', N'Payment Terminal Ingienico Port for Amount Exchange', NOW()),
    (N'SatispayApiUrl', 1, N'http://127.0.0.1:18610', N'Address of the Satispay business service', NOW()),
    (N'SatispayKeyId', 1, N'standin-key-1', N'Key id Satispay gave to this store''s key', NOW()),
    (N'SatispayPrivateKey', 1, N'<RSAKeyValue><Modulus>qbDN2G1jMVcEsiPBr/lItPEv8DRseimqGJI+XlTDJKTCcaddjizHLp27FBC0Xtihmn8z3pwWAvf7F2ZqbaU7odZ5XyLtgKH/MAsdmCZ5Z91kDz2Xz5WrWON7VeLQJXCgYrg1baJiPU1D88W1EyfTmecwWWSftX43oolYkENU4/EeGYMegVfBIpMiIxD7jSqw6ymq0NkitS3XVNPQHJnrfK+x6k+OykFEPD7Iw8jas/4gvomvowuqrptr4qBJl3soj2A5BJrofBICDa/+zceQyAStxYfrFEbn0apYPw6hXiDYpidhtObQQyvBkcPSN/mAmpR/4FO64JOJbIfXrXaS3w==</Modulus><Exponent>AQAB</Exponent><P>55SnQ/nWfHp4pKFmWLarAV8gF+X0AJbzfYfH0Y3EgYOHfKcTVNtyDIBHYNzNPja6NuxM35LpPZayiPNE05CjGP0NhAxiEcfeKFExiYfZme263rIVnltMDEII27EIjogLXVHzWGrDXbPmNTyWJRxMcKuuHHtmzAN0tHlAKlfvJGE=</P><Q>u5V5waCBTAuTXAkc7YrABvxvvQYDncIX2Wv19UZTIoqPJHETLi5bEbBt+e75Zasld+/Pcd4plgo9lXCQz7wsGcU2z7YUo7IztWMIbVt+zzlrOybGsBwPNCcUanngq1bxHIBd4XSGBYvLADqXRnKKJ6Rp66F0zk9ZqLZ/dTBg/z8=</Q><DP>uox0JX0Hu+SIdM4TfRlBLeysFLRH14XCBXgwje0uw8nphY+tMelIuStI1I1pxFkfroix8FQPEW7oyQt2gRr9V27ZyWqUQZCItF+bkRdfQfFQXH6GjbcrzqAPNLIqm26aAQW4CpyOXlhB9NameKSQKx8RNZ5uk5+hDpSyDKojWWE=</DP><DQ>W934oztYF0YUBR7xa+Rn5wP6NTiczMYhp/mXm2e1j1UMhWxbWGKbdy5Qrfa7bW9EClkH31xOQY0CXA2k3hfqATT0gwVJVmIPsOWvWt9UW2hje7Sh2d3kFEaPWRYXUdJigvLbB29ps42i/Zm0PGwb/Q4oUZ3g9qkl39qA0YO//UE=</DQ><InverseQ>gtBlMnL2NhHXxh9cq0Yvc6v0S97Nkd40tQL4gtxWUxKG3yk9BhKuAplq83IaqqSOyoIiKfunoOr2lUDzM88Gc0NuqXBHz17MpPoH28fXe1k7U+pIC7YjCz2Ft67SqSdY43Mi0+TnpOHeIP4flg/Lh1zpi8VCKeduL1ZKM2tW4WA=</InverseQ><D>A+uarspiwnx/cLdxwzCivGlP1T6DKgHTpgsHXzJdPVI4i66mJ+Gi5TsxmA7fzGGDgvsoWNN2n8fvDhf1yCW0uajU6nroIE8aCp+MS6HKCbloaB7KjFhHtqMZIr2QdayBPUHsK0AbH6/aFiIuoRd1bfLYbQXtm3qrWFHBlriVJw1r1MFU34oPYNRGCT7v7tIL0FVD5Sx564BL92byMaonNiX/cEg9tx3bmSf8+1LfLvLl/zCvmPtPb6lwKypJkDq4/U99pUoZsKOzb4UV0+iBcputGheEEQWOBpiYsbXtv7FPNgJw+euiqPfij78KbwTKO14TFH29blNooOfroCUJYQ==</D></RSAKeyValue>', N'This store''s Satispay private key (RSA, .NET XML form)', NOW()),
    (N'SatispayPublicKey', 1, N'<RSAKeyValue><Modulus>qbDN2G1jMVcEsiPBr/lItPEv8DRseimqGJI+XlTDJKTCcaddjizHLp27FBC0Xtihmn8z3pwWAvf7F2ZqbaU7odZ5XyLtgKH/MAsdmCZ5Z91kDz2Xz5WrWON7VeLQJXCgYrg1baJiPU1D88W1EyfTmecwWWSftX43oolYkENU4/EeGYMegVfBIpMiIxD7jSqw6ymq0NkitS3XVNPQHJnrfK+x6k+OykFEPD7Iw8jas/4gvomvowuqrptr4qBJl3soj2A5BJrofBICDa/+zceQyAStxYfrFEbn0apYPw6hXiDYpidhtObQQyvBkcPSN/mAmpR/4FO64JOJbIfXrXaS3w==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>', N'This store''s Satispay public key (RSA, .NET XML form)', NOW()),
    (N'ScalapayApiUrl', 1, N'http://127.0.0.1:18620', N'Address of the Scalapay in-store service', NOW()),
    (N'ScalapayApiKey', 1, N'sp_standin_device_1', N'Key of this store''s Scalapay in-store device', NOW());

-- Till 1 uses both terminals.
INSERT INTO Settings (KeyName, StoreId, CashRegister, Value, Description, CreateTime) VALUES
    (N'IsPOSTerminal1Enabled', 1, 1, N'True', N'The main payment terminal is used', NOW()),
    (N'IsPOSTerminal2Enabled', 1, 1, N'True', N'The alternative payment terminal is used', NOW());
