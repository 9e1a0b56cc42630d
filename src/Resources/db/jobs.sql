-- Jobs app settings (appended after cqLocalInfo.sql): the server list the app reads as
-- system_setting "server.Server" ("host:port|..."), pointing at the server stand-in on this machine.
CREATE TABLE IF NOT EXISTS system_setting (id int, "key" text, "values" text, "desc" text, "type" text, "clasz" text);
INSERT INTO system_setting (id, "key", "values", "desc", "type", "clasz") VALUES (9001, 'server.Server', '127.0.0.1:8080', 'Jobs app servers, host:port|...', 'string', 'jobs');
