-- LorviRo database for MariaDB under sql_mode=ORACLE: the tables, views, sequences and routines
-- the code's SQL uses. Loaded by setup.sh after the database is recreated (utf8mb4, utf8mb4_bin).
SET sql_mode=ORACLE;

-- Alarms
CREATE TABLE alarm_level (alarm_levelid NUMBER(10) PRIMARY KEY, level_name VARCHAR2(100));
CREATE TABLE alarm_cause (id NUMBER(10) PRIMARY KEY, name VARCHAR2(200), resid VARCHAR2(50));
CREATE TABLE alarm_response_action (id NUMBER(10) PRIMARY KEY, resid VARCHAR2(50), obj_id VARCHAR2(400), server_id VARCHAR2(400),
  alarm_cause VARCHAR2(50), action_type VARCHAR2(10), file_name VARCHAR2(400), file_path VARCHAR2(400), start_para VARCHAR2(400), remark VARCHAR2(400));

-- Applications and custom views
CREATE TABLE conf_app_info (id VARCHAR2(400), user_label VARCHAR2(400), associate_view VARCHAR2(100));
CREATE TABLE conf_app_proc (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), server_id VARCHAR2(400), monitor_period NUMBER(10),
  monitor_unit NUMBER(10), task_status NUMBER(10), collect_mode NUMBER(10), regular_expression VARCHAR2(100));
CREATE TABLE conf_custom_equip (equip_id VARCHAR2(400), equip_type VARCHAR2(50), custom_topo_serial VARCHAR2(100));
CREATE TABLE conf_custom_info (custom_topo_serial VARCHAR2(100) PRIMARY KEY, custom_topo_type NUMBER(10), view_name VARCHAR2(200), user_iidd VARCHAR2(100));
CREATE TABLE conf_integrated_monitor (monitor_id NUMBER(10) PRIMARY KEY, monitor_name VARCHAR2(200), user_iidd VARCHAR2(100),
  left_width NUMBER(10), right_width NUMBER(10), bottom_height NUMBER(10), avaliable NUMBER(10));
CREATE TABLE conf_integrated_obj (id NUMBER(10) PRIMARY KEY, resid VARCHAR2(50), obj_id VARCHAR2(400), monitor_id NUMBER(10), display_area VARCHAR2(20),
  display_index NUMBER(10), collapse_size NUMBER(10), is_expand NUMBER(10), monitor_type VARCHAR2(50));
CREATE TABLE conf_integrated_topo (monitor_id NUMBER(10), custom_topo_serial VARCHAR2(100));

-- Managed objects
CREATE TABLE conf_pc_server (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), ip VARCHAR2(15), ne_belong NUMBER(10), is_alive NUMBER(10),
  property VARCHAR2(100), community VARCHAR2(100) DEFAULT 'public');
CREATE TABLE conf_unix_server (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), ip VARCHAR2(15), ne_belong NUMBER(10), is_alive NUMBER(10),
  property VARCHAR2(100), community VARCHAR2(100) DEFAULT 'public');
CREATE TABLE conf_ne (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), ip VARCHAR2(15), property VARCHAR2(100));
CREATE TABLE conf_ne_probe (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), ip VARCHAR2(15), property VARCHAR2(100));
CREATE TABLE conf_sec_firewall (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), ip VARCHAR2(15), property VARCHAR2(100));
CREATE TABLE conf_sec_pwdevice (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), ip VARCHAR2(15), property VARCHAR2(100));
CREATE TABLE conf_unknown_device (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), ip VARCHAR2(15), property VARCHAR2(100));
CREATE TABLE conf_voip_vogateway (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), ip VARCHAR2(15), property VARCHAR2(100));
CREATE TABLE conf_ne_port (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), server_id VARCHAR2(400));
CREATE TABLE conf_ne_ip2port (element_id VARCHAR2(400), port_id VARCHAR2(400));
CREATE TABLE conf_network_link (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), link_a_end VARCHAR2(400), link_z_end VARCHAR2(400));
CREATE TABLE conf_network_subnet2port (subnet_id VARCHAR2(400), port_id VARCHAR2(400));
CREATE TABLE topo_net_node (node_id VARCHAR2(100) PRIMARY KEY, user_label VARCHAR2(200));

-- Processes and services
CREATE TABLE conf_process (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), server_id VARCHAR2(400), server_ip VARCHAR2(15),
  process_port NUMBER(10) DEFAULT 0 NOT NULL, app_resid VARCHAR2(50), app_objid VARCHAR2(400), app_name VARCHAR2(200), run_path VARCHAR2(400),
  run_param VARCHAR2(400), description VARCHAR2(400), is_key NUMBER(10) DEFAULT 0 NOT NULL, alarm_status NUMBER(10) DEFAULT 0 NOT NULL, property VARCHAR2(100));
CREATE TABLE conf_process_app_process (id VARCHAR2(700) PRIMARY KEY, name VARCHAR2(400), server_id VARCHAR2(400));
CREATE TABLE conf_process_task (id VARCHAR2(400) PRIMARY KEY, task_name VARCHAR2(300), regular_expression VARCHAR2(100),
  monitor_period NUMBER(10) NOT NULL, monitor_unit NUMBER(10) NOT NULL, collect_mode NUMBER(10) NOT NULL, enabled NUMBER(10) NOT NULL,
  entity_id VARCHAR2(36), server_ip VARCHAR2(15));
CREATE TABLE conf_process_task_obj (task_id VARCHAR2(400), process_id VARCHAR2(400) NOT NULL, entity_id VARCHAR2(36));
CREATE TABLE conf_services (id VARCHAR2(400) PRIMARY KEY, user_label VARCHAR2(400), server_id VARCHAR2(400), server_ip VARCHAR2(15),
  services_port NUMBER(10) DEFAULT 0 NOT NULL, app_resid VARCHAR2(50), app_objid VARCHAR2(400), app_name VARCHAR2(200), run_path VARCHAR2(400),
  run_param VARCHAR2(400), description VARCHAR2(400), is_key NUMBER(10) DEFAULT 0 NOT NULL, alarm_status NUMBER(10) DEFAULT 0 NOT NULL,
  property VARCHAR2(100), start_type NUMBER(10) DEFAULT 0 NOT NULL);
CREATE TABLE conf_services_task (id VARCHAR2(400) PRIMARY KEY, task_name VARCHAR2(300), regular_expression VARCHAR2(100),
  monitor_period NUMBER(10) NOT NULL, monitor_unit NUMBER(10) NOT NULL, collect_mode NUMBER(10) NOT NULL, enabled NUMBER(10) NOT NULL,
  entity_id VARCHAR2(36), server_ip VARCHAR2(15));
CREATE TABLE conf_services_task_obj (task_id VARCHAR2(400), services_id VARCHAR2(400) NOT NULL, entity_id VARCHAR2(36));

-- Collection tasks
CREATE TABLE conf_task (task_id VARCHAR2(100) PRIMARY KEY, task_name VARCHAR2(300), collect_mode NUMBER(10), collect_port VARCHAR2(20),
  collect_time VARCHAR2(100), period NUMBER(10), period_unit VARCHAR2(20), resid VARCHAR2(50), istemplet NUMBER(10), isvalid NUMBER(10), server_ip VARCHAR2(15));
CREATE TABLE conf_task_info (task_id VARCHAR2(100), obj_id VARCHAR2(400), resid VARCHAR2(50));
CREATE TABLE perf_task (task_id VARCHAR2(100) PRIMARY KEY, task_name VARCHAR2(300), collect_mode NUMBER(10), collect_time VARCHAR2(100),
  period NUMBER(10), period_unit VARCHAR2(20), resid VARCHAR2(50), istemplet NUMBER(10), isvalid NUMBER(10), server_ip VARCHAR2(15));
CREATE TABLE perf_task_info (task_id VARCHAR2(100), obj_id VARCHAR2(400), resid VARCHAR2(50));
CREATE TABLE equip_task (task_id VARCHAR2(100) PRIMARY KEY, task_name VARCHAR2(300), collect_time VARCHAR2(100), period NUMBER(10),
  period_unit VARCHAR2(20), resid VARCHAR2(50), istemplet NUMBER(10), isvalid NUMBER(10), server_ip VARCHAR2(15));
CREATE TABLE equip_task_info (task_id VARCHAR2(100), obj_id VARCHAR2(400), resid VARCHAR2(50));
CREATE TABLE link_task (task_id VARCHAR2(100) PRIMARY KEY, task_name VARCHAR2(300), collect_time VARCHAR2(100), period NUMBER(10),
  period_unit VARCHAR2(20), isvalid NUMBER(10), server_ip VARCHAR2(15), istemplet NUMBER(10));
CREATE TABLE link_task_info (task_id VARCHAR2(100), obj_id VARCHAR2(400), resid VARCHAR2(50));
CREATE TABLE file_monitor_task (task_id VARCHAR2(100) PRIMARY KEY, task_name VARCHAR2(300), server_ip VARCHAR2(15), file_server_ip VARCHAR2(15),
  collect_port VARCHAR2(20), user_name VARCHAR2(100), password VARCHAR2(100), file_name VARCHAR2(400), file_path VARCHAR2(400),
  period VARCHAR2(50), period_unit VARCHAR2(20), repeat_period VARCHAR2(50), repeat_period_unit VARCHAR2(20), repeat_count VARCHAR2(20),
  file_period NUMBER(10) DEFAULT 0 NOT NULL, alarm_level NUMBER(10) DEFAULT 1 NOT NULL, alarm_desc VARCHAR2(400), isvalid NUMBER(10), collect_time VARCHAR2(100));

-- Performance thresholds
CREATE TABLE perf_conf_threshold (resid VARCHAR2(50), obj_id VARCHAR2(400), para_name VARCHAR2(100), value1 NUMBER, value2 NUMBER,
  value3 NUMBER, value4 NUMBER, tend_up NUMBER(10), PRIMARY KEY (obj_id, para_name));
CREATE TABLE perf_conf_threshold_trend (tend_up_id NUMBER(10) PRIMARY KEY, tend_up_name VARCHAR2(100));

-- Dictionaries
CREATE TABLE dic_fundesign (resid VARCHAR2(50), fun_type VARCHAR2(20), enfield VARCHAR2(100), label_width NUMBER(10), label_height NUMBER(10),
  label_left NUMBER(10), label_top NUMBER(10), value_width NUMBER(10), value_height NUMBER(10), value_left NUMBER(10), value_top NUMBER(10),
  PRIMARY KEY (resid, fun_type, enfield));
CREATE TABLE dic_fundictionary (funid VARCHAR2(50) PRIMARY KEY, chmenuname VARCHAR2(200), allowdefaultdisplay NUMBER(10),
  componentindex NUMBER(10), funindex NUMBER(10));
CREATE TABLE dic_resdictionary (resid VARCHAR2(50), serial NUMBER(10), enfield VARCHAR2(100), chfield VARCHAR2(200), tablename VARCHAR2(100),
  getrule VARCHAR2(1000), isvisible VARCHAR2(1), isrogatory VARCHAR2(1), datatype VARCHAR2(20), iseditableinto VARCHAR2(1), isnull VARCHAR2(1),
  createrule VARCHAR2(400), iskey VARCHAR2(1), physicalenfield VARCHAR2(100), PRIMARY KEY (resid, enfield));
CREATE TABLE dic_resinfo (resid VARCHAR2(50) PRIMARY KEY, viewsource VARCHAR2(100), deletesource VARCHAR2(100), conditionstr VARCHAR2(400),
  viewinfo VARCHAR2(200), viewfield VARCHAR2(100), perfkeyfield VARCHAR2(100), istopelement VARCHAR2(1));
CREATE TABLE dic_resperfindex (resid VARCHAR2(50), enfield VARCHAR2(100), chfield VARCHAR2(200), perfdimension VARCHAR2(50), PRIMARY KEY (resid, enfield));
CREATE TABLE dic_resrelation (treeid VARCHAR2(50), noderesid VARCHAR2(50), nodelabel VARCHAR2(200), parentresid VARCHAR2(50),
  parentfield VARCHAR2(100), nodeserial NUMBER(10), nodelevel NUMBER(10), groupname VARCHAR2(100), PRIMARY KEY (treeid, noderesid));
CREATE TABLE sys_vendor_info (vendor_id VARCHAR2(10) PRIMARY KEY, vendor_name VARCHAR2(100));

-- System parameters, notices, operation log
CREATE TABLE system_config (param_id NUMBER(10) PRIMARY KEY, param_name VARCHAR2(100), param_value VARCHAR2(400), param_type NUMBER(10),
  param_unit NUMBER(10), param_module NUMBER(10), param_desc VARCHAR2(400), param_user VARCHAR2(100), param_funid VARCHAR2(50));
CREATE TABLE self_notify_setting (notify_setting_type VARCHAR2(20), topo_autof_start VARCHAR2(1), topo_autof_stop VARCHAR2(1),
  topo_autof_state VARCHAR2(1), self_proc_state VARCHAR2(1), alarm_setting_type VARCHAR2(20), alarm_setting_item VARCHAR2(400));
CREATE TABLE sys_operation_log (oper_user VARCHAR2(100), oper_type VARCHAR2(10), oper_module VARCHAR2(200), oper_content VARCHAR2(2000),
  oper_result VARCHAR2(10), oper_time DATE);
CREATE TABLE ip_assign_dept (subnet_id NUMBER(10) PRIMARY KEY, subnet_name VARCHAR2(50), subnet_address VARCHAR2(50), start_ip VARCHAR2(15),
  end_ip VARCHAR2(15), subnet_masking VARCHAR2(15), masking_num VARCHAR2(5), dept_code VARCHAR2(100), node_id VARCHAR2(100), remark VARCHAR2(400));

-- Topology discovery
CREATE TABLE topo_collector_task (task_id VARCHAR2(100) PRIMARY KEY, task_name VARCHAR2(200), server_id VARCHAR2(15), collector_type VARCHAR2(20),
  collector_way VARCHAR2(10), root_ip VARCHAR2(15), ip_scope VARCHAR2(4000) DEFAULT '' NOT NULL, run_type VARCHAR2(1) DEFAULT '0' NOT NULL,
  start_time VARCHAR2(20), quartz VARCHAR2(100), is_ping VARCHAR2(1), community VARCHAR2(100), remark VARCHAR2(400), auto_add VARCHAR2(1),
  auto_modify VARCHAR2(1), auto_delete VARCHAR2(1), is_enable VARCHAR2(1) DEFAULT '0', is_running VARCHAR2(1) DEFAULT '0', default_property VARCHAR2(100));
CREATE TABLE topo_collector_log (task_id VARCHAR2(100), operator VARCHAR2(100), execute_time DATE, finish_time DATE, add_deceive_sum NUMBER(10),
  update_deceive_sum NUMBER(10), delete_deceive_sum NUMBER(10));
CREATE TABLE topo_collector_detail (task_id VARCHAR2(100), insert_seq NUMBER(10), detail VARCHAR2(2000));
CREATE TABLE topo_collector_server (id VARCHAR2(100), ip VARCHAR2(15));
CREATE TABLE topo_collector_type (id VARCHAR2(20), name VARCHAR2(100));
CREATE TABLE topo_collector_way (id VARCHAR2(20), name VARCHAR2(100));
CREATE TABLE topo_update_info (task_id VARCHAR2(100), device_id VARCHAR2(400), execute_time DATE, useable_flag VARCHAR2(1), elem_label VARCHAR2(400),
  oper_type VARCHAR2(10), ip VARCHAR2(15), equip_type VARCHAR2(50), vendor VARCHAR2(10), model VARCHAR2(100), "sql" CLOB);

-- Views
CREATE VIEW view_conf_server AS
  SELECT '01020201' resid, id, user_label, ip, property, community, ne_belong FROM conf_pc_server
  UNION ALL SELECT '01020261' resid, id, user_label, ip, property, community, ne_belong FROM conf_unix_server;
CREATE VIEW view_global_ne AS
  SELECT '01020201' obj_class, id obj_id, user_label obj_user_label, property FROM conf_pc_server
  UNION ALL SELECT '01020261', id, user_label, property FROM conf_unix_server
  UNION ALL SELECT '0102012001', id, user_label, property FROM conf_ne
  UNION ALL SELECT '0102015001', id, user_label, property FROM conf_sec_firewall;
CREATE VIEW view_global_obj AS
  SELECT obj_class, obj_id, obj_user_label, property FROM view_global_ne
  UNION ALL SELECT '01020202', p.id, p.user_label, s.property FROM conf_ne_port p LEFT JOIN view_conf_server s ON p.server_id = s.id
  UNION ALL SELECT '01020203', c.id, c.user_label, c.property FROM conf_process c
  UNION ALL SELECT '01020204', c.id, c.user_label, c.property FROM conf_services c
  UNION ALL SELECT '0102013012', id, user_label, NULL FROM conf_network_link;
CREATE VIEW view_conf_network_link AS SELECT id, user_label, link_a_end, link_z_end FROM conf_network_link;

-- Sequences
CREATE SEQUENCE seq_alarm_response_action START WITH 1;
CREATE SEQUENCE seq_conf_integrated_monitor START WITH 1;
CREATE SEQUENCE seq_conf_integrated_obj START WITH 1;
CREATE SEQUENCE seq_ip_test_id START WITH 1;

DELIMITER //
-- Oracle's to_date for the texts the code passes: any separators, 24-hour clock.
CREATE FUNCTION to_date(s VARCHAR2, f VARCHAR2) RETURN DATE AS
BEGIN
  RETURN CAST(s AS DATETIME);
END;
//
-- Called last by the initialisation wizard. Nothing in the code says what it computes, so this is a
-- plain stand-in that does nothing.
CREATE PROCEDURE InsertPerfmanceInfo AS
BEGIN
  NULL;
END;
//
DELIMITER ;
