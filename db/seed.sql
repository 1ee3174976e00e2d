-- LorviRo seed: only the dictionary rows the screens need to show anything. No servers, tasks,
-- nodes or results: those are the user's data.
SET sql_mode=ORACLE;

-- Resource types and their views
INSERT INTO dic_resinfo (resid, viewsource, deletesource, conditionstr, viewinfo, viewfield, perfkeyfield, istopelement) VALUES
 ('01020201', 'conf_pc_server', 'conf_pc_server', NULL, 'PC服务器', 'user_label', 'id', 'Y'),
 ('01020261', 'conf_unix_server', 'conf_unix_server', NULL, 'UNIX服务器', 'user_label', 'id', 'Y'),
 ('0102012001', 'conf_ne', 'conf_ne', NULL, '网络设备', 'user_label', 'id', 'Y'),
 ('0102013012', 'view_conf_network_link', 'conf_network_link', NULL, '链路', 'user_label', 'id', 'N'),
 ('01020202', 'conf_ne_port', 'conf_ne_port', NULL, '端口', 'user_label', 'id', 'N'),
 ('01020203', 'conf_process', 'conf_process', NULL, '进程', 'user_label', 'id', 'N'),
 ('01020204', 'conf_services', 'conf_services', NULL, '服务', 'user_label', 'id', 'N');

-- Resource, alarm and performance trees. The find dialog lists PC服务器 and its categories by
-- nodeserial, and a category's position in that list is the index of the server's category node
-- (SystemMngForm.searchObject): so the categories come first, in the tree's order, and the server
-- types after them.
INSERT INTO dic_resrelation (treeid, noderesid, nodelabel, parentresid, parentfield, nodeserial, nodelevel, groupname) VALUES
 ('01_res_tree', '01020202', '端口', '01020201', 'server_id', 1, 2, '服务器'),
 ('01_res_tree', '01020203', '进程', '01020201', 'server_id', 2, 2, '服务器'),
 ('01_res_tree', '01020204', '服务', '01020201', 'server_id', 3, 2, '服务器'),
 ('01_res_tree', '01020201', 'PC服务器', '0', NULL, 4, 1, '服务器'),
 ('01_res_tree', '01020261', 'UNIX服务器', '0', NULL, 5, 1, '服务器'),
 ('01_res_tree', '0102012001', '网络设备', '0', NULL, 6, 1, '网络'),
 ('01_res_tree', '0102013012', '链路', '0', NULL, 7, 1, '网络'),
 ('01_alarm_tree', '01020201', 'PC服务器', '0', NULL, 1, 1, NULL),
 ('01_alarm_tree', '01020261', 'UNIX服务器', '0', NULL, 2, 1, NULL),
 ('01_alarm_tree', '0102012001', '网络设备', '0', NULL, 3, 1, NULL),
 ('01_perf_tree', '01020201', 'PC服务器', '0', 'id', 1, 1, NULL),
 ('01_perf_tree', '01020261', 'UNIX服务器', '0', 'id', 2, 1, NULL);

-- Field dictionaries (list columns in SERIAL order; the 'id' row's CREATERULE names the system-id column;
-- a server's category list sizes two visible columns)
INSERT INTO dic_resdictionary (resid, serial, enfield, chfield, tablename, getrule, isvisible, isrogatory, datatype, iseditableinto, isnull, createrule, iskey, physicalenfield) VALUES
 ('01020201', 1, 'id', '标识', 'conf_pc_server', NULL, 'N', 'N', 'char', 'N', 'N', 'id,id,id', 'Y', 'id'),
 ('01020201', 2, 'user_label', '名称', 'conf_pc_server', NULL, 'Y', 'Y', 'char', 'Y', 'N', NULL, 'N', 'user_label'),
 ('01020201', 3, 'ip', 'IP地址', 'conf_pc_server', NULL, 'Y', 'Y', 'char', 'N', 'N', NULL, 'N', 'ip'),
 ('01020201', 4, 'community', '团体名', 'conf_pc_server', NULL, 'Y', 'Y', 'char', 'Y', 'Y', NULL, 'N', 'community'),
 ('01020261', 1, 'id', '标识', 'conf_unix_server', NULL, 'N', 'N', 'char', 'N', 'N', 'id,id,id', 'Y', 'id'),
 ('01020261', 2, 'user_label', '名称', 'conf_unix_server', NULL, 'Y', 'Y', 'char', 'Y', 'N', NULL, 'N', 'user_label'),
 ('01020261', 3, 'ip', 'IP地址', 'conf_unix_server', NULL, 'Y', 'Y', 'char', 'N', 'N', NULL, 'N', 'ip'),
 ('01020261', 4, 'community', '团体名', 'conf_unix_server', NULL, 'Y', 'Y', 'char', 'Y', 'Y', NULL, 'N', 'community'),
 ('0102012001', 1, 'id', '标识', 'conf_ne', NULL, 'N', 'N', 'char', 'N', 'N', 'id,id,id', 'Y', 'id'),
 ('0102012001', 2, 'user_label', '名称', 'conf_ne', NULL, 'Y', 'Y', 'char', 'Y', 'N', NULL, 'N', 'user_label'),
 ('0102012001', 3, 'ip', 'IP地址', 'conf_ne', NULL, 'Y', 'Y', 'char', 'N', 'N', NULL, 'N', 'ip'),
 ('0102013012', 1, 'id', '标识', 'conf_network_link', NULL, 'N', 'N', 'char', 'N', 'N', 'id,id,id', 'Y', 'id'),
 ('0102013012', 2, 'user_label', '名称', 'conf_network_link', NULL, 'Y', 'Y', 'char', 'Y', 'N', NULL, 'N', 'user_label'),
 ('01020202', 1, 'id', '标识', 'conf_ne_port', NULL, 'N', 'N', 'char', 'N', 'N', 'id,id,id', 'Y', 'id'),
 ('01020202', 2, 'user_label', '名称', 'conf_ne_port', NULL, 'Y', 'Y', 'char', 'Y', 'N', NULL, 'N', 'user_label'),
 ('01020202', 3, 'server_id', '所属服务器', 'conf_ne_port', NULL, 'Y', 'N', 'char', 'N', 'N', NULL, 'N', 'server_id'),
 ('01020203', 1, 'id', '标识', 'conf_process', NULL, 'N', 'N', 'char', 'N', 'N', 'id,id,id', 'Y', 'id'),
 ('01020203', 2, 'user_label', '名称', 'conf_process', NULL, 'Y', 'Y', 'char', 'Y', 'N', NULL, 'N', 'user_label'),
 ('01020203', 3, 'run_path', '路径', 'conf_process', NULL, 'Y', 'Y', 'char', 'Y', 'Y', NULL, 'N', 'run_path'),
 ('01020204', 1, 'id', '标识', 'conf_services', NULL, 'N', 'N', 'char', 'N', 'N', 'id,id,id', 'Y', 'id'),
 ('01020204', 2, 'user_label', '名称', 'conf_services', NULL, 'Y', 'Y', 'char', 'Y', 'N', NULL, 'N', 'user_label'),
 ('01020204', 3, 'description', '描述', 'conf_services', NULL, 'Y', 'Y', 'char', 'Y', 'Y', NULL, 'N', 'description');

-- Layout of the property tab (FUN_TYPE 'Modify')
INSERT INTO dic_fundesign (resid, fun_type, enfield, label_width, label_height, label_left, label_top, value_width, value_height, value_left, value_top) VALUES
 ('01020201', 'Modify', 'user_label', 60, 14, 20, 23, 200, 21, 90, 20),
 ('01020201', 'Modify', 'ip', 60, 14, 20, 53, 200, 21, 90, 50),
 ('01020201', 'Modify', 'community', 60, 14, 20, 83, 200, 21, 90, 80),
 ('01020261', 'Modify', 'user_label', 60, 14, 20, 23, 200, 21, 90, 20),
 ('01020261', 'Modify', 'ip', 60, 14, 20, 53, 200, 21, 90, 50),
 ('01020261', 'Modify', 'community', 60, 14, 20, 83, 200, 21, 90, 80),
 ('01020203', 'Modify', 'user_label', 60, 14, 20, 23, 200, 21, 90, 20),
 ('01020203', 'Modify', 'run_path', 60, 14, 20, 53, 200, 21, 90, 50),
 ('01020204', 'Modify', 'user_label', 60, 14, 20, 23, 200, 21, 90, 20),
 ('01020204', 'Modify', 'description', 60, 14, 20, 53, 200, 21, 90, 50);

-- Performance metrics that can get thresholds
INSERT INTO dic_resperfindex (resid, enfield, chfield, perfdimension) VALUES
 ('01020201', 'cpu_usage', 'CPU利用率', '%'),
 ('01020201', 'mem_usage', '内存利用率', '%'),
 ('01020261', 'cpu_usage', 'CPU利用率', '%'),
 ('01020261', 'mem_usage', '内存利用率', '%');

INSERT INTO perf_conf_threshold_trend (tend_up_id, tend_up_name) VALUES (0, '值越大告警越严重'), (1, '值越小告警越严重');

-- Start screens (not the licensed topology function, componentindex 2 funindex 30)
INSERT INTO dic_fundictionary (funid, chmenuname, allowdefaultdisplay, componentindex, funindex) VALUES
 ('0101', '系统管理', 1, 0, 1),
 ('0102', '设备状态监测任务', 1, 0, 9),
 ('0103', '资源发现任务', 1, 0, 34);

-- System parameters bound by the parameter screen (param_id = the control's Tag)
INSERT INTO system_config (param_id, param_name, param_value, param_type, param_unit, param_module, param_desc, param_user, param_funid) VALUES
 (1, 'LOGIN_FAIL_MINUTES', '5', 1, 1, 1, '登录失败统计时间', NULL, NULL),
 (2, 'LOGIN_FAIL_COUNT', '3', 1, 1, 1, '登录失败次数', NULL, NULL),
 (3, 'ACCOUNT_LOCK_MINUTES', '30', 1, 1, 1, '账户锁定时间', NULL, NULL),
 (4, 'UI_LOCK_MINUTES', '30', 1, 1, 1, '界面自动锁定时间', NULL, NULL),
 (5, 'MAIL_SERVER', 'smtp.example.com', 1, 1, 2, '告警转发邮件服务器', NULL, NULL),
 (6, 'MAIL_PORT', '25', 1, 1, 2, '邮件服务器端口', NULL, NULL),
 (7, 'MAIL_AUTH', '1', 1, 1, 2, '邮件服务器需要验证', NULL, NULL),
 (8, 'MAIL_SENDER', 'alarm@example.com', 1, 1, 2, '发件人地址', NULL, NULL),
 (9, 'MAIL_ACCOUNT', 'alarm', 1, 1, 2, '邮件账户', NULL, NULL),
 (10, 'MAIL_PASSWORD', 'alarm', 1, 1, 2, '邮件密码', NULL, NULL),
 (11, 'SENDER_PHONE', '', 1, 1, 2, '发送手机号码', NULL, NULL),
 (12, 'NOTIFY_SETTING', '0', 1, 1, 3, '提示信息', NULL, NULL),
 (13, 'HISTORY_ALARM_DAYS', '90', 1, 2, 3, '历史告警保留天数', NULL, NULL),
 (15, 'ACTIVE_ALARM_HOURS', '72', 1, 3, 3, '活动告警保留小时数', NULL, NULL),
 (17, 'SYSLOG_DAYS', '30', 1, 2, 3, 'Syslog保留天数', NULL, NULL),
 (19, 'LOGIN_LOG_DAYS', '90', 1, 2, 3, '登录日志保留天数', NULL, NULL),
 (21, 'OPERATION_LOG_DAYS', '90', 1, 2, 3, '操作日志保留天数', NULL, NULL),
 (23, 'PERF_RAW_DAYS', '7', 1, 2, 3, '性能原始数据保留天数', NULL, NULL),
 (24, 'PERF_HOUR_DAYS', '30', 1, 2, 3, '性能小时数据保留天数', NULL, NULL),
 (25, 'PERF_DAY_DAYS', '365', 1, 2, 3, '性能天数据保留天数', NULL, NULL),
 (29, 'NETFLOW_DAYS', '7', 1, 2, 3, '流量数据保留天数', NULL, NULL);

-- Alarm levels and causes
INSERT INTO alarm_level (alarm_levelid, level_name) VALUES (1, '严重告警'), (2, '主要告警'), (3, '次要告警'), (4, '提示告警'), (5, '不确定告警');
INSERT INTO alarm_cause (id, name, resid) VALUES
 (1, 'CPU利用率过高', '01020201'),
 (2, '内存利用率过高', '01020201'),
 (3, '进程停止', '01020201'),
 (4, '服务停止', '01020201'),
 (5, 'CPU利用率过高', '01020261'),
 (6, '进程停止', '01020261');

-- Vendors of the discovery results (ClsTopoCollectOper)
INSERT INTO sys_vendor_info (vendor_id, vendor_name) VALUES
 ('01', '华为'), ('02', '康柏'), ('03', 'SUN'), ('04', '惠普'), ('05', '微软'), ('06', 'DEC'), ('07', '天融信'), ('08', '绿盟'),
 ('09', '科东'), ('10', '戴尔'), ('11', 'Sybase'), ('12', '3Com'), ('13', 'cisco'), ('14', 'AVAYA'), ('15', '武大方略'),
 ('16', 'NetScout'), ('17', '朗讯'), ('18', 'Oracle'), ('19', '卫士通');
