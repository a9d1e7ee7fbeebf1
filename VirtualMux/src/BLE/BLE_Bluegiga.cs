/*
 * Builds outgoing frames with a four-byte header for a command protocol, and turns rows of a
 * static lookup table into hex text. Each ble_cmd_ wrapper passes a fixed row number of apis and
 * its own arguments to ble_send_message. That method takes the type, class and command bytes from
 * the row, serializes the arguments by their runtime type, and writes the computed payload length
 * into byte 1. The ble_msg_idx enum and the apis array must stay in the same order, because enum
 * positions are used as row numbers. Most response and event helpers return the hex text of one
 * row through ble_GetReceived_Message; a few also read fixed offsets of a received frame. The only
 * instance members are addedEvent and event0x80, which raises it; everything else is static.
 */
using System;

namespace VirtualMux.BLE
{
    class BLE_Bluegiga
    {
        #region Knwon BLE Messages ID

        /// <summary>
        /// Values run 0 to 9 in declaration order, and the cls bytes in apis use the same numbers:
        /// system rows carry 0, flash rows 1, and so on up to test rows with 8. ble_cls_last is 9,
        /// which equals the number of members declared before it, and no row of apis carries it.
        /// </summary>
        private enum ble_classes
        {
            ble_cls_system,
            ble_cls_flash,
            ble_cls_attributes,
            ble_cls_connection,
            ble_cls_attclient,
            ble_cls_sm,
            ble_cls_gap,
            ble_cls_hardware,
            ble_cls_test,
            ble_cls_last
        }

        private enum ble_dev_types
        {
            ble_dev_type_ble,
            ble_dev_type_wifi = 8,
            ble_dev_type_iwrap = 16
        }

        /// <summary>
        /// Commands and responses share 0x00, so the first header byte alone can't tell them apart;
        /// only events differ, with 0x80. ble_GetReceived_Message relies on this: a row whose first
        /// byte is exactly 0x80 is formatted as an event, and every other row takes the four-byte
        /// path.
        /// </summary>
        private enum ble_msg_types
        {
            ble_msg_type_cmd = 0x00,
            ble_msg_type_rsp = 0x00,
            ble_msg_type_evt = 0x80
        }

        /// <summary>
        /// Numbering restarts at 0 for each class, so many members share a value. A command is
        /// identified by the class byte together with this id, and the id equals the fourth byte of
        /// the matching apis row. For example, ble_cmd_gap_discover_id is 2 and row 55 is (0, 1, 6,
        /// 2). Because values repeat, turning a number back into a name with a cast and ToString
        /// can give any member with that value.
        /// </summary>
        private enum ble_command_ids
        {
            ble_cmd_system_reset_id = 0x00,
            ble_cmd_system_hello_id,
            ble_cmd_system_address_get_id,
            ble_cmd_system_reg_write_id,
            ble_cmd_system_reg_read_id,
            ble_cmd_system_get_counters_id,
            ble_cmd_system_get_connections_id,
            ble_cmd_system_read_memory_id,
            ble_cmd_system_get_info_id,
            ble_cmd_system_endpoint_tx_id,
            ble_cmd_system_whitelist_append_id,
            ble_cmd_system_whitelist_remove_id,
            ble_cmd_system_whitelist_clear_id, /* 2.x */
            /// <summary>
            /// Restarting at 0 gives this member the same value as ble_cmd_system_reset_id; only
            /// the class byte, 1 for flash rows against 0 for system rows, keeps the two apart on
            /// the wire.
            /// </summary>
            ble_cmd_flash_ps_defrag_id = 0x00,
            ble_cmd_flash_ps_dump_id,
            ble_cmd_flash_ps_erase_all_id,
            ble_cmd_flash_ps_save_id,
            ble_cmd_flash_ps_load_id,
            ble_cmd_flash_ps_erase_id,
            ble_cmd_flash_erase_page_id,
            ble_cmd_flash_write_words_id,
            ble_cmd_attributes_write_id = 0x00,
            ble_cmd_attributes_read_id,
            ble_cmd_attributes_read_type_id,
            ble_cmd_attributes_user_response_id,
            ble_cmd_connection_disconnect_id = 0x00,
            ble_cmd_connection_get_rssi_id,
            ble_cmd_connection_update_id,
            ble_cmd_connection_version_update_id,
            ble_cmd_connection_channel_map_get_id,
            ble_cmd_connection_channel_map_set_id,
            ble_cmd_connection_features_get_id,
            ble_cmd_connection_get_status_id,
            ble_cmd_connection_raw_tx_id, /*2.7*/
            ble_cmd_attclient_find_by_type_value_id = 0x00,
            ble_cmd_attclient_read_by_group_type_id,
            ble_cmd_attclient_read_by_type_id,
            ble_cmd_attclient_find_information_id,
            ble_cmd_attclient_read_by_handle_id,
            ble_cmd_attclient_attribute_write_id,
            ble_cmd_attclient_write_command_id,
            ble_cmd_attclient_reserved_id,
            ble_cmd_attclient_read_long_id,
            ble_cmd_attclient_prepare_write_id,
            ble_cmd_attclient_execute_write_id,
            ble_cmd_attclient_read_multiple_id, /* 2.4 */
            ble_cmd_sm_encrypt_start_id = 0x00,
            ble_cmd_sm_set_bondable_mode_id,
            ble_cmd_sm_delete_bonding_id,
            ble_cmd_sm_set_parameters_id,
            ble_cmd_sm_passkey_entry_id,
            ble_cmd_sm_get_bonds_id,
            ble_cmd_sm_set_oob_data_id,
            ble_cmd_gap_set_privacy_flags_id = 0x00,
            ble_cmd_gap_set_mode_id,
            ble_cmd_gap_discover_id,
            ble_cmd_gap_connect_direct_id,
            ble_cmd_gap_end_procedure_id,
            ble_cmd_gap_connect_selective_id,
            ble_cmd_gap_set_filtering_id,
            ble_cmd_gap_set_scan_parameters_id,
            ble_cmd_gap_set_adv_parameters_id,
            ble_cmd_gap_set_adv_data_id,
            ble_cmd_gap_set_directed_connectable_mode_id, /* 2.1 */
            ble_cmd_hardware_io_port_config_irq_id = 0x00,
            ble_cmd_hardware_set_soft_timer_id,
            ble_cmd_hardware_adc_read_id,
            ble_cmd_hardware_io_port_config_direction_id, /* 2.1 */
            ble_cmd_hardware_io_port_config_function_id,
            ble_cmd_hardware_io_port_config_pull_id,
            ble_cmd_hardware_io_port_write_id,
            ble_cmd_hardware_io_port_read_id,
            ble_cmd_hardware_spi_config_id,
            ble_cmd_hardware_spi_transfer_id,
            ble_cmd_hardware_i2c_read_id,
            ble_cmd_hardware_i2c_write_id,
            ble_cmd_hardware_set_txpower_id, /* 2.3 */
            ble_cmd_test_phy_tx_id = 0x00,
            ble_cmd_test_phy_rx_id,
            ble_cmd_test_phy_end_id,
            ble_cmd_test_phy_reset_id,
            ble_cmd_test_get_channel_map_id /* 1.3.2 */
        };

        /// <summary>
        /// Mirrors ble_command_ids member for member, so each response id equals the id of the
        /// command it answers and restarts at 0 per class. The response rows of apis carry the same
        /// class and command bytes as their command rows; only the length byte differs between
        /// them.
        /// </summary>
        private enum ble_response_ids
        {
            ble_rsp_system_reset_id = 0x00,
            ble_rsp_system_hello_id,
            ble_rsp_system_address_get_id,
            ble_rsp_system_reg_write_id,
            ble_rsp_system_reg_read_id,
            ble_rsp_system_get_counters_id,
            ble_rsp_system_get_connections_id,
            ble_rsp_system_read_memory_id,
            ble_rsp_system_get_info_id,
            ble_rsp_system_endpoint_tx_id,
            ble_rsp_system_whitelist_append_id,
            ble_rsp_system_whitelist_remove_id,
            ble_rsp_system_whitelist_clear_id, /* 2.x */
            ble_rsp_flash_ps_defrag_id = 0x00,
            ble_rsp_flash_ps_dump_id,
            ble_rsp_flash_ps_erase_all_id,
            ble_rsp_flash_ps_save_id,
            ble_rsp_flash_ps_load_id,
            ble_rsp_flash_ps_erase_id,
            ble_rsp_flash_erase_page_id,
            ble_rsp_flash_write_words_id,
            ble_rsp_attributes_write_id = 0x00,
            ble_rsp_attributes_read_id,
            ble_rsp_attributes_read_type_id,
            ble_rsp_attributes_user_response_id,
            ble_rsp_connection_disconnect_id = 0x00,
            ble_rsp_connection_get_rssi_id,
            ble_rsp_connection_update_id,
            ble_rsp_connection_version_update_id,
            ble_rsp_connection_channel_map_get_id,
            ble_rsp_connection_channel_map_set_id,
            ble_rsp_connection_features_get_id,
            ble_rsp_connection_get_status_id,
            ble_rsp_connection_raw_tx_id, /*2.7*/
            ble_rsp_attclient_find_by_type_value_id = 0x00,
            ble_rsp_attclient_read_by_group_type_id,
            ble_rsp_attclient_read_by_type_id,
            ble_rsp_attclient_find_information_id,
            ble_rsp_attclient_read_by_handle_id,
            ble_rsp_attclient_attribute_write_id,
            ble_rsp_attclient_write_command_id,
            ble_rsp_attclient_reserved_id,
            ble_rsp_attclient_read_long_id,
            ble_rsp_attclient_prepare_write_id,
            ble_rsp_attclient_execute_write_id,
            ble_rsp_attclient_read_multiple_id, /* 2.4 */
            ble_rsp_sm_encrypt_start_id = 0x00,
            ble_rsp_sm_set_bondable_mode_id,
            ble_rsp_sm_delete_bonding_id,
            ble_rsp_sm_set_parameters_id,
            ble_rsp_sm_passkey_entry_id,
            ble_rsp_sm_get_bonds_id,
            ble_rsp_sm_set_oob_data_id,
            ble_rsp_gap_set_privacy_flags_id = 0x00,
            ble_rsp_gap_set_mode_id,
            ble_rsp_gap_discover_id,
            ble_rsp_gap_connect_direct_id,
            ble_rsp_gap_end_procedure_id,
            ble_rsp_gap_connect_selective_id,
            ble_rsp_gap_set_filtering_id,
            ble_rsp_gap_set_scan_parameters_id,
            ble_rsp_gap_set_adv_parameters_id,
            ble_rsp_gap_set_adv_data_id,
            ble_rsp_gap_set_directed_connectable_mode_id, /* 2.1 */
            ble_rsp_hardware_io_port_config_irq_id = 0x00,
            ble_rsp_hardware_set_soft_timer_id,
            ble_rsp_hardware_adc_read_id,
            ble_rsp_hardware_io_port_config_direction_id, /* 2.1 */
            ble_rsp_hardware_io_port_config_function_id,
            ble_rsp_hardware_io_port_config_pull_id,
            ble_rsp_hardware_io_port_write_id,
            ble_rsp_hardware_io_port_read_id,
            ble_rsp_hardware_spi_config_id,
            ble_rsp_hardware_spi_transfer_id,
            ble_rsp_hardware_i2c_read_id,
            ble_rsp_hardware_i2c_write_id,
            ble_rsp_hardware_set_txpower_id, /* 2.3 */
            ble_rsp_test_phy_tx_id = 0x00,
            ble_rsp_test_phy_rx_id,
            ble_rsp_test_phy_end_id,
            ble_rsp_test_phy_reset_id,
            ble_rsp_test_get_channel_map_id, /* 1.3.2 */
        };

        /// <summary>
        /// Event ids also restart at 0 per class, but they are numbered apart from commands.
        /// Connection events run 0 to 4, with raw_rx at 3 and disconnected at 4, matching the
        /// command bytes of apis rows 173 and 174.
        /// </summary>
        private enum ble_event_ids
        {
            ble_evt_system_boot_id = 0x00,
            ble_evt_system_debug_id,
            ble_evt_system_endpoint_rx_id,
            ble_evt_flash_ps_key_id = 0x00,
            ble_evt_attributes_value_id = 0x00,
            ble_evt_attributes_user_request_id,
            ble_evt_connection_status_id = 0x00,
            ble_evt_connection_version_ind_id,
            ble_evt_connection_feature_ind_id,
            ble_evt_connection_raw_rx_id, /*2.7*/
            ble_evt_connection_disconnected_id,
            ble_evt_attclient_indicated_id = 0x00,
            ble_evt_attclient_procedure_completed_id,
            ble_evt_attclient_group_found_id,
            ble_evt_attclient_attribute_found_id,
            ble_evt_attclient_find_information_found_id,
            ble_evt_attclient_attribute_value_id,
            ble_evt_attclient_read_multiple_response_id, /* 2.4 */
            ble_evt_sm_smp_data_id = 0x00,
            ble_evt_sm_bonding_fail_id,
            ble_evt_sm_passkey_display_id,
            ble_evt_sm_passkey_request_id,
            ble_evt_sm_bond_status_id,
            ble_evt_gap_scan_response_id = 0x00,
            ble_evt_gap_mode_changed_id,
            ble_evt_hardware_io_port_status_id = 0x00,
            ble_evt_hardware_soft_timer_id,
            ble_evt_hardware_adc_result_id
        };

        /* BlueGiga API Entries' Indexes */
        private enum ble_msg_idx { /*2.6,2.7,2.8*/
            /// <summary>
            /// Positions 0 to 81 are commands, 82 to 163 are the responses in the same order, and
            /// 164 to 191 are events. Each position is a row number of apis, so this enum and the
            /// array must gain or lose entries together and in the same place; otherwise every
            /// later lookup lands on the wrong row. The all-zero row 192 at the end of apis has no
            /// name here.
            /// </summary>
            ble_cmd_system_reset_idx,
            ble_cmd_system_hello_idx,
            ble_cmd_system_address_get_idx,
            ble_cmd_system_reg_write_idx,
            ble_cmd_system_reg_read_idx,
            ble_cmd_system_get_counters_idx,
            ble_cmd_system_get_connections_idx,
            ble_cmd_system_read_memory_idx,
            ble_cmd_system_get_info_idx,
            ble_cmd_system_endpoint_tx_idx,
            ble_cmd_system_whitelist_append_idx,
            ble_cmd_system_whitelist_remove_idx,
            ble_cmd_system_whitelist_clear_idx, /* 2.x */
            ble_cmd_flash_ps_defrag_idx,
            ble_cmd_flash_ps_dump_idx,
            ble_cmd_flash_ps_erase_all_idx,
            ble_cmd_flash_ps_save_idx,
            ble_cmd_flash_ps_load_idx,
            ble_cmd_flash_ps_erase_idx,
            ble_cmd_flash_erase_page_idx,
            ble_cmd_flash_write_words_idx,
            ble_cmd_attributes_write_idx,
            ble_cmd_attributes_read_idx,
            ble_cmd_attributes_read_type_idx,
            ble_cmd_attributes_user_response_idx,
            ble_cmd_connection_disconnect_idx,
            ble_cmd_connection_get_rssi_idx,
            ble_cmd_connection_update_idx,
            ble_cmd_connection_version_update_idx,
            ble_cmd_connection_channel_map_get_idx,
            ble_cmd_connection_channel_map_set_idx,
            ble_cmd_connection_features_get_idx,
            ble_cmd_connection_get_status_idx,
            ble_cmd_connection_raw_tx_idx,
            ble_cmd_attclient_find_by_type_value_idx,
            ble_cmd_attclient_read_by_group_type_idx,
            ble_cmd_attclient_read_by_type_idx,
            ble_cmd_attclient_find_information_idx,
            ble_cmd_attclient_read_by_handle_idx,
            ble_cmd_attclient_attribute_write_idx,
            ble_cmd_attclient_write_command_idx,
            ble_cmd_attclient_reserved_idx,
            ble_cmd_attclient_read_long_idx,
            ble_cmd_attclient_prepare_write_idx,
            ble_cmd_attclient_execute_write_idx,
            ble_cmd_attclient_read_multiple_idx, /* 2.4 */
            ble_cmd_sm_encrypt_start_idx,
            ble_cmd_sm_set_bondable_mode_idx,
            ble_cmd_sm_delete_bonding_idx,
            ble_cmd_sm_set_parameters_idx,
            ble_cmd_sm_passkey_entry_idx,
            ble_cmd_sm_get_bonds_idx,
            ble_cmd_sm_set_oob_data_idx,
            ble_cmd_gap_set_privacy_flags_idx,
            ble_cmd_gap_set_mode_idx,
            ble_cmd_gap_discover_idx,
            ble_cmd_gap_connect_direct_idx,
            ble_cmd_gap_end_procedure_idx,
            ble_cmd_gap_connect_selective_idx,
            ble_cmd_gap_set_filtering_idx,
            ble_cmd_gap_set_scan_parameters_idx,
            ble_cmd_gap_set_adv_parameters_idx,
            ble_cmd_gap_set_adv_data_idx,
            ble_cmd_gap_set_directed_connectable_mode_idx, /* 2.1 */
            ble_cmd_hardware_io_port_config_irq_idx,
            ble_cmd_hardware_set_soft_timer_idx,
            ble_cmd_hardware_adc_read_idx,
            ble_cmd_hardware_io_port_config_direction_idx, /* 2.1 */
            ble_cmd_hardware_io_port_config_function_idx,
            ble_cmd_hardware_io_port_config_pull_idx,
            ble_cmd_hardware_io_port_write_idx,
            ble_cmd_hardware_io_port_read_idx,
            ble_cmd_hardware_spi_config_idx,
            ble_cmd_hardware_spi_transfer_idx,
            ble_cmd_hardware_i2c_read_idx,
            ble_cmd_hardware_i2c_write_idx,
            ble_cmd_hardware_set_txpower_idx, /* 2.3 */
            ble_cmd_test_phy_tx_idx,
            ble_cmd_test_phy_rx_idx,
            ble_cmd_test_phy_end_idx,
            ble_cmd_test_phy_reset_idx,
            ble_cmd_test_get_channel_map_idx,
            /// <summary>
            /// Value 82: responses begin right after the 82 command entries, so a response index is
            /// its command's index plus 82. For example, gap_discover moves from 55 to 137.
            /// </summary>
            ble_rsp_system_reset_idx,
            ble_rsp_system_hello_idx,
            ble_rsp_system_address_get_idx,
            ble_rsp_system_reg_write_idx,
            ble_rsp_system_reg_read_idx,
            ble_rsp_system_get_counters_idx,
            ble_rsp_system_get_connections_idx,
            ble_rsp_system_read_memory_idx,
            ble_rsp_system_get_info_idx,
            ble_rsp_system_endpoint_tx_idx,
            ble_rsp_system_whitelist_append_idx,
            ble_rsp_system_whitelist_remove_idx,
            ble_rsp_system_whitelist_clear_idx, /* 2.x */
            ble_rsp_flash_ps_defrag_idx,
            ble_rsp_flash_ps_dump_idx,
            ble_rsp_flash_ps_erase_all_idx,
            ble_rsp_flash_ps_save_idx,
            ble_rsp_flash_ps_load_idx,
            ble_rsp_flash_ps_erase_idx,
            ble_rsp_flash_erase_page_idx,
            ble_rsp_flash_write_words_idx,
            ble_rsp_attributes_write_idx,
            ble_rsp_attributes_read_idx,
            ble_rsp_attributes_read_type_idx,
            ble_rsp_attributes_user_response_idx,
            ble_rsp_connection_disconnect_idx,
            ble_rsp_connection_get_rssi_idx,
            ble_rsp_connection_update_idx,
            ble_rsp_connection_version_update_idx,
            ble_rsp_connection_channel_map_get_idx,
            ble_rsp_connection_channel_map_set_idx,
            ble_rsp_connection_features_get_idx,
            ble_rsp_connection_get_status_idx,
            ble_rsp_connection_raw_tx_idx, /*2.7*/
            ble_rsp_attclient_find_by_type_value_idx,
            ble_rsp_attclient_read_by_group_type_idx,
            ble_rsp_attclient_read_by_type_idx,
            ble_rsp_attclient_find_information_idx,
            ble_rsp_attclient_read_by_handle_idx,
            ble_rsp_attclient_attribute_write_idx,
            ble_rsp_attclient_write_command_idx,
            ble_rsp_attclient_reserved_idx,
            ble_rsp_attclient_read_long_idx,
            ble_rsp_attclient_prepare_write_idx,
            ble_rsp_attclient_execute_write_idx,
            ble_rsp_attclient_read_multiple_idx, /* 2.4 */
            ble_rsp_sm_encrypt_start_idx,
            ble_rsp_sm_set_bondable_mode_idx,
            ble_rsp_sm_delete_bonding_idx,
            ble_rsp_sm_set_parameters_idx,
            ble_rsp_sm_passkey_entry_idx,
            ble_rsp_sm_get_bonds_idx,
            ble_rsp_sm_set_oob_data_idx,
            ble_rsp_gap_set_privacy_flags_idx,
            ble_rsp_gap_set_mode_idx,
            ble_rsp_gap_discover_idx,
            ble_rsp_gap_connect_direct_idx,
            ble_rsp_gap_end_procedure_idx,
            ble_rsp_gap_connect_selective_idx,
            ble_rsp_gap_set_filtering_idx,
            ble_rsp_gap_set_scan_parameters_idx,
            ble_rsp_gap_set_adv_parameters_idx,
            ble_rsp_gap_set_adv_data_idx,
            ble_rsp_gap_set_directed_connectable_mode_idx, /* 2.1 */
            ble_rsp_hardware_io_port_config_irq_idx,
            ble_rsp_hardware_set_soft_timer_idx,
            ble_rsp_hardware_adc_read_idx,
            ble_rsp_hardware_io_port_config_direction_idx, /* 2.1 */
            ble_rsp_hardware_io_port_config_function_idx,
            ble_rsp_hardware_io_port_config_pull_idx,
            ble_rsp_hardware_io_port_write_idx,
            ble_rsp_hardware_io_port_read_idx,
            ble_rsp_hardware_spi_config_idx,
            ble_rsp_hardware_spi_transfer_idx,
            ble_rsp_hardware_i2c_read_idx,
            ble_rsp_hardware_i2c_write_idx,
            ble_rsp_hardware_set_txpower_idx, /* 2.3 */
            ble_rsp_test_phy_tx_idx,
            ble_rsp_test_phy_rx_idx,
            ble_rsp_test_phy_end_idx,
            ble_rsp_test_phy_reset_idx,
            ble_rsp_test_get_channel_map_idx,
            /// <summary>
            /// Value 164, the first event row. Event rows are the only rows of apis whose first
            /// header byte is 0x80.
            /// </summary>
            ble_evt_system_boot_idx,
            ble_evt_system_debug_idx,
            ble_evt_system_endpoint_rx_idx,
            ble_evt_flash_ps_key_idx,
            ble_evt_attributes_value_idx,
            ble_evt_attributes_user_request_idx,
            ble_evt_connection_status_idx,
            ble_evt_connection_version_ind_idx,
            ble_evt_connection_feature_ind_idx,
            ble_evt_connection_raw_rx_idx, /*2.7*/
            ble_evt_connection_disconnected_idx,
            ble_evt_attclient_indicated_idx,
            ble_evt_attclient_procedure_completed_idx,
            ble_evt_attclient_group_found_idx,
            ble_evt_attclient_attribute_found_idx,
            ble_evt_attclient_find_information_found_idx,
            ble_evt_attclient_attribute_value_idx,
            ble_evt_attclient_read_multiple_response_idx, /* 2.4 */
            ble_evt_sm_smp_data_idx,
            ble_evt_sm_bonding_fail_idx,
            ble_evt_sm_passkey_display_idx,
            ble_evt_sm_passkey_request_idx,
            ble_evt_sm_bond_status_idx,
            ble_evt_gap_scan_response_idx,
            ble_evt_gap_mode_changed_idx,
            ble_evt_hardware_io_port_status_idx,
            ble_evt_hardware_soft_timer_idx,
            ble_evt_hardware_adc_result_idx
        };
        #endregion

        /// <summary>
        /// Parameterless and void, so subscribers to addedEvent receive no sender and no data.
        /// Inside this class the name hides System.EventHandler, so a bare EventHandler here means
        /// this delegate.
        /// </summary>
        public delegate void EventHandler();

        #region General Reference Definitions

        private class GeneralConst
        {
            /// <summary>
            /// Does two jobs in ble_send_message: it is the offset where the payload starts, and it
            /// is the per-argument reserve in the scratch buffer size. That method writes header
            /// bytes 0 to 3 one by one, so the value must stay 4 for the frame layout to hold.
            /// </summary>
            public const int BLE_HEADER_SIZE = 4;
        }
        #endregion



#region Bluetooth Header Format
        /// <summary>
        /// Fields are declared in wire order: byte 0 type, byte 1 length, byte 2 class, byte 3
        /// command. In apis, type_hilen is 0x00 for command and response rows and 0x80 for event
        /// rows, and lolen holds the row's table length. ble_send_message copies type, class and
        /// command from here but writes its own computed length.
        /// </summary>
        public struct ble_header
        {
            // Byte 0
            // May be either command, response, or event
            public byte type_hilen;

            // Byte 1
            public byte lolen; // Length is 8 bits

            // Byte 2
            // This will be the class
            public byte cls;



            // Byte 3
            // This will be the command
            public byte command;

            public ble_header(byte p_type_hilen, byte p_lolen, byte p_cls, byte p_command)
            {
                type_hilen = p_type_hilen;
                lolen = p_lolen;
                cls = p_cls;
                command = p_command;
            }
        }

        /// <summary>
        /// One row of apis: the header template for a single command, response or event, paired
        /// with a 32-bit uiParams value.
        /// </summary>
        public struct ble_msg
        {
            public ble_header hdr;

            public UInt32 uiParams;

            public ble_msg(ble_header p_hdr, UInt32 p_uiParams)
            {
                hdr = p_hdr;
                uiParams = p_uiParams;
            }
        }

        /// <summary>
        /// A field-like event, so it can only be raised from inside this class; event0x80 is the
        /// member that raises it.
        /// </summary>
        public event EventHandler addedEvent;

        /// <summary>
        /// Invokes the subscribers in the order they subscribed, on the calling thread. With no
        /// subscribers the field is null and the call does nothing. An exception thrown by a
        /// handler propagates to the caller, and the handlers after it are not run.
        /// </summary>
        public void event0x80()
        {
            if (addedEvent != null)
                addedEvent();
        }

        /// <summary>
        /// Values are row numbers of apis, cast to int before they reach ble_send_message.
        /// ADDR_0X21 is 1 and ADDR_0X23 is 2; ble_cmd_system_hello and ble_cmd_system_address_get
        /// use them.
        /// </summary>
        enum MsgID : byte
        {
            ble_cmd_connection_disconnect = 0x00,
            ADDR_0X21 = 0x01,
            ADDR_0X23 = 0x02
        }

        // BlueGiga API Entries
        static readonly ble_msg[] apis = 
        {
                /* BlueGiga Command-Response MSGs */
            new ble_msg (new ble_header (0, 1, 0, 0), 2), /* ble_cmd_system_reset_idx */
            new ble_msg (new ble_header (0, 0, 0, 1), 0), /* ble_cmd_system_hello_idx */
            new ble_msg (new ble_header (0, 0, 0, 2), 0), /* ble_cmd_system_address_get_idx */
            new ble_msg (new ble_header (0, 3, 0, 3), 36), /* ble_cmd_system_reg_write_idx */
            new ble_msg (new ble_header (0, 2, 0, 4), 4), /* ble_cmd_system_reg_read_idx */
            new ble_msg (new ble_header (0, 0, 0, 5), 0), /* ble_cmd_system_get_counters_idx */
            new ble_msg (new ble_header (0, 0, 0, 6), 0), /* ble_cmd_system_get_connections_idx */
            new ble_msg (new ble_header (0, 5, 0, 7), 38), /* ble_cmd_system_read_memory_idx */
            new ble_msg (new ble_header (0, 0, 0, 8), 0), /* ble_cmd_system_get_info_idx */
            new ble_msg (new ble_header (0, 2, 0, 9), 130), /* ble_cmd_system_endpoint_tx_idx */
            new ble_msg (new ble_header (0, 7, 0, 10), 42), /* ble_cmd_system_whitelist_append_idx */
            new ble_msg (new ble_header (0, 7, 0, 11), 42), /* ble_cmd_system_whitelist_remove_idx */
            new ble_msg (new ble_header (0, 0, 0, 12), 0), /* ble_cmd_system_whitelist_clear_idx */
            new ble_msg (new ble_header (0, 0, 1, 0), 0), /* ble_cmd_flash_ps_defrag_idx */
            new ble_msg (new ble_header (0, 0, 1, 1), 0), /* ble_cmd_flash_ps_dump_idx */
            new ble_msg (new ble_header (0, 0, 1, 2), 0), /* ble_cmd_flash_ps_erase_all_idx */
            new ble_msg (new ble_header (0, 3, 1, 3), 132), /* ble_cmd_flash_ps_save_idx */
            new ble_msg (new ble_header (0, 2, 1, 4), 4), /* ble_cmd_flash_ps_load_idx */
            new ble_msg (new ble_header (0, 2, 1, 5), 4), /* ble_cmd_flash_ps_erase_idx */
            new ble_msg (new ble_header (0, 1, 1, 6), 2), /* ble_cmd_flash_erase_page_idx */
            new ble_msg (new ble_header (0, 3, 1, 7), 132), /* ble_cmd_flash_write_words_idx */
            new ble_msg (new ble_header (0, 4, 2, 0), 2084), /* ble_cmd_attributes_write_idx */
            new ble_msg (new ble_header (0, 4, 2, 1), 68), /* ble_cmd_attributes_read_idx */
            new ble_msg (new ble_header (0, 2, 2, 2), 4), /* ble_cmd_attributes_read_type_idx */
            new ble_msg (new ble_header (0, 3, 2, 3), 2082), /* ble_cmd_attributes_user_response_idx */
            new ble_msg (new ble_header (0, 1, 3, 0), 2), /* ble_cmd_connection_disconnect_idx */
            new ble_msg (new ble_header (0, 1, 3, 1), 2), /* ble_cmd_connection_get_rssi_idx */
            new ble_msg (new ble_header (0, 9, 3, 2), 279618), /* ble_cmd_connection_update_idx */
            new ble_msg (new ble_header (0, 1, 3, 3), 2), /* ble_cmd_connection_version_update_idx */
            new ble_msg (new ble_header (0, 1, 3, 4), 2), /* ble_cmd_connection_channel_map_get_idx */
            new ble_msg (new ble_header (0, 2, 3, 5), 130), /* ble_cmd_connection_channel_map_set_idx */
            new ble_msg (new ble_header (0, 1, 3, 6), 2), /* ble_cmd_connection_features_get_idx */
            new ble_msg (new ble_header (0, 1, 3, 7), 2), /* ble_cmd_connection_get_status_idx */
            new ble_msg (new ble_header (0, 2, 3, 8), 130), /* ble_cmd_connection_raw_tx_idx */
            new ble_msg (new ble_header (0, 8, 4, 0), 541762), /* ble_cmd_attclient_find_by_type_value_idx */
            new ble_msg (new ble_header (0, 8, 4, 1), 33858), /* ble_cmd_attclient_read_by_group_type_idx */
            new ble_msg (new ble_header (0, 8, 4, 2), 33858), /* ble_cmd_attclient_read_by_type_idx */
            new ble_msg (new ble_header (0, 5, 4, 3), 1090), /* ble_cmd_attclient_find_information_idx */
            new ble_msg (new ble_header (0, 3, 4, 4), 66), /* ble_cmd_attclient_read_by_handle_idx */
            new ble_msg (new ble_header (0, 4, 4, 5), 2114), /* ble_cmd_attclient_attribute_write_idx */
            new ble_msg (new ble_header (0, 4, 4, 6), 2114), /* ble_cmd_attclient_write_command_idx */
            new ble_msg (new ble_header (0, 0, 4, 7), 0), /* ble_cmd_attclient_reserved_idx */
            new ble_msg (new ble_header (0, 3, 4, 8), 66), /* ble_cmd_attclient_read_long_idx */
            new ble_msg (new ble_header (0, 6, 4, 9), 33858), /* ble_cmd_attclient_prepare_write_idx */
            new ble_msg (new ble_header (0, 2, 4, 10), 34), /* ble_cmd_attclient_execute_write_idx */
            new ble_msg (new ble_header (0, 2, 4, 11), 130), /* ble_cmd_attclient_read_multiple_idx */
            new ble_msg (new ble_header (0, 2, 5, 0), 34), /* ble_cmd_sm_encrypt_start_idx */
            new ble_msg (new ble_header (0, 1, 5, 1), 2), /* ble_cmd_sm_set_bondable_mode_idx */
            new ble_msg (new ble_header (0, 1, 5, 2), 2), /* ble_cmd_sm_delete_bonding_idx */
            new ble_msg (new ble_header (0, 3, 5, 3), 546), /* ble_cmd_sm_set_parameters_idx */
            new ble_msg (new ble_header (0, 5, 5, 4), 98), /* ble_cmd_sm_passkey_entry_idx */
            new ble_msg (new ble_header (0, 0, 5, 5), 0), /* ble_cmd_sm_get_bonds_idx */
            new ble_msg (new ble_header (0, 1, 5, 6), 8), /* ble_cmd_sm_set_oob_data_idx */
            new ble_msg (new ble_header (0, 2, 6, 0), 34), /* ble_cmd_gap_set_privacy_flags_idx */
            new ble_msg (new ble_header (0, 2, 6, 1), 34), /* ble_cmd_gap_set_mode_idx */
            new ble_msg (new ble_header (0, 1, 6, 2), 2), /* ble_cmd_gap_discover_idx */
            new ble_msg (new ble_header (0, 15, 6, 3), 4473898), /* ble_cmd_gap_connect_direct_idx */
            new ble_msg (new ble_header (0, 0, 6, 4), 0), /* ble_cmd_gap_end_procedure_idx */
            new ble_msg (new ble_header (0, 8, 6, 5), 17476), /* ble_cmd_gap_connect_selective_idx */
            new ble_msg (new ble_header (0, 3, 6, 6), 546), /* ble_cmd_gap_set_filtering_idx */
            new ble_msg (new ble_header (0, 5, 6, 7), 580), /* ble_cmd_gap_set_scan_parameters_idx */
            new ble_msg (new ble_header (0, 5, 6, 8), 580), /* ble_cmd_gap_set_adv_parameters_idx */
            new ble_msg (new ble_header (0, 2, 6, 9), 130), /* ble_cmd_gap_set_adv_data_idx */
            new ble_msg (new ble_header (0, 7, 6, 10), 42), /* ble_cmd_gap_set_directed_connectable_mode_idx */
            new ble_msg (new ble_header (0, 3, 7, 0), 546), /* ble_cmd_hardware_io_port_config_irq_idx */
            new ble_msg (new ble_header (0, 6, 7, 1), 550), /* ble_cmd_hardware_set_soft_timer_idx */
            new ble_msg (new ble_header (0, 3, 7, 2), 546), /* ble_cmd_hardware_adc_read_idx */
            new ble_msg (new ble_header (0, 2, 7, 3), 34), /* ble_cmd_hardware_io_port_config_direction_idx */
            new ble_msg (new ble_header (0, 2, 7, 4), 34), /* ble_cmd_hardware_io_port_config_function_idx */
            new ble_msg (new ble_header (0, 3, 7, 5), 546), /* ble_cmd_hardware_io_port_config_pull_idx */
            new ble_msg (new ble_header (0, 3, 7, 6), 546), /* ble_cmd_hardware_io_port_write_idx */
            new ble_msg (new ble_header (0, 2, 7, 7), 34), /* ble_cmd_hardware_io_port_read_idx */
            new ble_msg (new ble_header (0, 6, 7, 8), 2236962), /* ble_cmd_hardware_spi_config_idx */
            new ble_msg (new ble_header (0, 2, 7, 9), 130), /* ble_cmd_hardware_spi_transfer_idx */
            new ble_msg (new ble_header (0, 2, 7, 10), 34), /* ble_cmd_hardware_i2c_read_idx */
            new ble_msg (new ble_header (0, 2, 7, 11), 130), /* ble_cmd_hardware_i2c_write_idx */
            new ble_msg (new ble_header (0, 1, 7, 12), 2), /* ble_cmd_hardware_set_txpower_idx */
            new ble_msg (new ble_header (0, 3, 8, 0), 546), /* ble_cmd_test_phy_tx_idx */
            new ble_msg (new ble_header (0, 1, 8, 1), 2), /* ble_cmd_test_phy_rx_idx */
            new ble_msg (new ble_header (0, 0, 8, 2), 0), /* ble_cmd_test_phy_end_idx */
            new ble_msg (new ble_header (0, 0, 8, 3), 0), /* ble_cmd_test_phy_reset_idx */
            new ble_msg (new ble_header (0, 0, 8, 4), 0), /* ble_cmd_test_get_channel_map_idx */
            new ble_msg (new ble_header (0, 0, 0, 0), 0), /* ble_rsp_system_reset_idx */
            new ble_msg (new ble_header (0, 0, 0, 1), 0), /* ble_rsp_system_hello_idx */
            new ble_msg (new ble_header (0, 6, 0, 2), 10), /* ble_rsp_system_address_get_idx */
            new ble_msg (new ble_header (0, 2, 0, 3), 4), /* ble_rsp_system_reg_write_idx */
            new ble_msg (new ble_header (0, 3, 0, 4), 36), /* ble_rsp_system_reg_read_idx */
            new ble_msg (new ble_header (0, 4, 0, 5), 8738), /* ble_rsp_system_get_counters_idx */
            new ble_msg (new ble_header (0, 1, 0, 6), 2), /* ble_rsp_system_get_connections_idx */
            new ble_msg (new ble_header (0, 5, 0, 7), 134), /* ble_rsp_system_read_memory_idx */
            new ble_msg (new ble_header (0, 12, 0, 8), 35931204), /* ble_rsp_system_get_info_idx */
            new ble_msg (new ble_header (0, 0, 0, 9), 0), /* ble_rsp_system_endpoint_tx_idx */
            new ble_msg (new ble_header (0, 2, 0, 10), 4), /* ble_rsp_system_whitelist_append_idx */
            new ble_msg (new ble_header (0, 2, 0, 11), 4), /* ble_rsp_system_whitelist_remove_idx */
            new ble_msg (new ble_header (0, 0, 0, 12), 0), /* ble_rsp_system_whitelist_clear_idx */
            new ble_msg (new ble_header (0, 0, 1, 0), 0), /* ble_rsp_flash_ps_defrag_idx */
            new ble_msg (new ble_header (0, 0, 1, 1), 0), /* ble_rsp_flash_ps_dump_idx */
            new ble_msg (new ble_header (0, 0, 1, 2), 0), /* ble_rsp_flash_ps_erase_all_idx */
            new ble_msg (new ble_header (0, 2, 1, 3), 4), /* ble_rsp_flash_ps_save_idx */
            new ble_msg (new ble_header (0, 3, 1, 4), 132), /* ble_rsp_flash_ps_load_idx */
            new ble_msg (new ble_header (0, 0, 1, 5), 0), /* ble_rsp_flash_ps_erase_idx */
            new ble_msg (new ble_header (0, 2, 1, 6), 4), /* ble_rsp_flash_erase_page_idx */
            new ble_msg (new ble_header (0, 0, 1, 7), 0), /* ble_rsp_flash_write_words_idx */
            new ble_msg (new ble_header (0, 2, 2, 0), 4), /* ble_rsp_attributes_write_idx */
            new ble_msg (new ble_header (0, 7, 2, 1), 33860), /* ble_rsp_attributes_read_idx */
            new ble_msg (new ble_header (0, 5, 2, 2), 2116), /* ble_rsp_attributes_read_type_idx */
            new ble_msg (new ble_header (0, 0, 2, 3), 0), /* ble_rsp_attributes_user_response_idx */
            new ble_msg (new ble_header (0, 3, 3, 0), 66), /* ble_rsp_connection_disconnect_idx */
            new ble_msg (new ble_header (0, 2, 3, 1), 50), /* ble_rsp_connection_get_rssi_idx */
            new ble_msg (new ble_header (0, 3, 3, 2), 66), /* ble_rsp_connection_update_idx */
            new ble_msg (new ble_header (0, 3, 3, 3), 66), /* ble_rsp_connection_version_update_idx */
            new ble_msg (new ble_header (0, 2, 3, 4), 130), /* ble_rsp_connection_channel_map_get_idx */
            new ble_msg (new ble_header (0, 3, 3, 5), 66), /* ble_rsp_connection_channel_map_set_idx */
            new ble_msg (new ble_header (0, 3, 3, 6), 66), /* ble_rsp_connection_features_get_idx */
            new ble_msg (new ble_header (0, 1, 3, 7), 2), /* ble_rsp_connection_get_status_idx */
            new ble_msg (new ble_header (0, 1, 3, 8), 2), /* ble_rsp_connection_raw_tx_idx */
            new ble_msg (new ble_header (0, 3, 4, 0), 66), /* ble_rsp_attclient_find_by_type_value_idx */
            new ble_msg (new ble_header (0, 3, 4, 1), 66), /* ble_rsp_attclient_read_by_group_type_idx */
            new ble_msg (new ble_header (0, 3, 4, 2), 66), /* ble_rsp_attclient_read_by_type_idx */
            new ble_msg (new ble_header (0, 3, 4, 3), 66), /* ble_rsp_attclient_find_information_idx */
            new ble_msg (new ble_header (0, 3, 4, 4), 66), /* ble_rsp_attclient_read_by_handle_idx */
            new ble_msg (new ble_header (0, 3, 4, 5), 66), /* ble_rsp_attclient_attribute_write_idx */
            new ble_msg (new ble_header (0, 3, 4, 6), 66), /* ble_rsp_attclient_write_command_idx */
            new ble_msg (new ble_header (0, 0, 4, 7), 0), /* ble_rsp_attclient_reserved_idx */
            new ble_msg (new ble_header (0, 3, 4, 8), 66), /* ble_rsp_attclient_read_long_idx */
            new ble_msg (new ble_header (0, 3, 4, 9), 66), /* ble_rsp_attclient_prepare_write_idx */
            new ble_msg (new ble_header (0, 3, 4, 10), 66), /* ble_rsp_attclient_execute_write_idx */
            new ble_msg (new ble_header (0, 3, 4, 11), 66), /* ble_rsp_attclient_read_multiple_idx */
            new ble_msg (new ble_header (0, 3, 5, 0), 66), /* ble_rsp_sm_encrypt_start_idx */
            new ble_msg (new ble_header (0, 0, 5, 1), 0), /* ble_rsp_sm_set_bondable_mode_idx */
            new ble_msg (new ble_header (0, 2, 5, 2), 4), /* ble_rsp_sm_delete_bonding_idx */
            new ble_msg (new ble_header (0, 0, 5, 3), 0), /* ble_rsp_sm_set_parameters_idx */
            new ble_msg (new ble_header (0, 2, 5, 4), 4), /* ble_rsp_sm_passkey_entry_idx */
            new ble_msg (new ble_header (0, 1, 5, 5), 2), /* ble_rsp_sm_get_bonds_idx */
            new ble_msg (new ble_header (0, 0, 5, 6), 0), /* ble_rsp_sm_set_oob_data_idx */
            new ble_msg (new ble_header (0, 0, 6, 0), 0), /* ble_rsp_gap_set_privacy_flags_idx */
            new ble_msg (new ble_header (0, 2, 6, 1), 4), /* ble_rsp_gap_set_mode_idx */
            new ble_msg (new ble_header (0, 2, 6, 2), 4), /* ble_rsp_gap_discover_idx */
            new ble_msg (new ble_header (0, 3, 6, 3), 36), /* ble_rsp_gap_connect_direct_idx */
            new ble_msg (new ble_header (0, 2, 6, 4), 4), /* ble_rsp_gap_end_procedure_idx */
            new ble_msg (new ble_header (0, 3, 6, 5), 36), /* ble_rsp_gap_connect_selective_idx */
            new ble_msg (new ble_header (0, 2, 6, 6), 4), /* ble_rsp_gap_set_filtering_idx */
            new ble_msg (new ble_header (0, 2, 6, 7), 4), /* ble_rsp_gap_set_scan_parameters_idx */
            new ble_msg (new ble_header (0, 2, 6, 8), 4), /* ble_rsp_gap_set_adv_parameters_idx */
            new ble_msg (new ble_header (0, 2, 6, 9), 4), /* ble_rsp_gap_set_adv_data_idx */
            new ble_msg (new ble_header (0, 2, 6, 10), 4), /* ble_rsp_gap_set_directed_connectable_mode_idx */
            new ble_msg (new ble_header (0, 2, 7, 0), 4), /* ble_rsp_hardware_io_port_config_irq_idx */
            new ble_msg (new ble_header (0, 2, 7, 1), 4), /* ble_rsp_hardware_set_soft_timer_idx */
            new ble_msg (new ble_header (0, 2, 7, 2), 4), /* ble_rsp_hardware_adc_read_idx */
            new ble_msg (new ble_header (0, 2, 7, 3), 4), /* ble_rsp_hardware_io_port_config_direction_idx */
            new ble_msg (new ble_header (0, 2, 7, 4), 4), /* ble_rsp_hardware_io_port_config_function_idx */
            new ble_msg (new ble_header (0, 2, 7, 5), 4), /* ble_rsp_hardware_io_port_config_pull_idx */
            new ble_msg (new ble_header (0, 2, 7, 6), 4), /* ble_rsp_hardware_io_port_write_idx */
            new ble_msg (new ble_header (0, 4, 7, 7), 548), /* ble_rsp_hardware_io_port_read_idx */
            new ble_msg (new ble_header (0, 2, 7, 8), 4), /* ble_rsp_hardware_spi_config_idx */
            new ble_msg (new ble_header (0, 4, 7, 9), 2084), /* ble_rsp_hardware_spi_transfer_idx */
            new ble_msg (new ble_header (0, 3, 7, 10), 132), /* ble_rsp_hardware_i2c_read_idx */
            new ble_msg (new ble_header (0, 1, 7, 11), 2), /* ble_rsp_hardware_i2c_write_idx */
            new ble_msg (new ble_header (0, 0, 7, 12), 0), /* ble_rsp_hardware_set_txpower_idx */
            new ble_msg (new ble_header (0, 0, 8, 0), 0), /* ble_rsp_test_phy_tx_idx */
            new ble_msg (new ble_header (0, 0, 8, 1), 0), /* ble_rsp_test_phy_rx_idx */
            new ble_msg (new ble_header (0, 2, 8, 2), 4), /* ble_rsp_test_phy_end_idx */
            new ble_msg (new ble_header (0, 0, 8, 3), 0), /* ble_rsp_test_phy_reset_idx */
            new ble_msg (new ble_header (0, 1, 8, 4), 8), /* ble_rsp_test_get_channel_map_idx */
            new ble_msg (new ble_header (0x80, 12, 0, 0), 35931204), /* ble_evt_system_boot_idx */
            new ble_msg (new ble_header (0x80, 1, 0, 1), 8), /* ble_evt_system_debug_idx */
            new ble_msg (new ble_header (0x80, 2, 0, 2), 130), /* ble_evt_system_endpoint_rx_idx */
            new ble_msg (new ble_header (0x80, 3, 1, 0), 132), /* ble_evt_flash_ps_key_idx */
            new ble_msg (new ble_header (0x80, 7, 2, 0), 541730), /* ble_evt_attributes_value_idx */
            new ble_msg (new ble_header (0x80, 5, 2, 1), 1090), /* ble_evt_attributes_user_request_idx */
            new ble_msg (new ble_header (0x80, 16, 3, 0), 608447010), /* ble_evt_connection_status_idx */
            new ble_msg (new ble_header (0x80, 6, 3, 1), 17442), /* ble_evt_connection_version_ind_idx */
            new ble_msg (new ble_header (0x80, 2, 3, 2), 130), /* ble_evt_connection_feature_ind_idx */
            new ble_msg (new ble_header (0x80, 2, 3, 3), 130), /* ble_evt_connection_raw_rx_idx */
            new ble_msg (new ble_header (0x80, 3, 3, 4), 66), /* ble_evt_connection_disconnected_idx */
            new ble_msg (new ble_header (0x80, 3, 4, 0), 66), /* ble_evt_attclient_indicated_idx */
            new ble_msg (new ble_header (0x80, 5, 4, 1), 1090), /* ble_evt_attclient_procedure_completed_idx */
            new ble_msg (new ble_header (0x80, 6, 4, 2), 33858), /* ble_evt_attclient_group_found_idx */
            new ble_msg (new ble_header (0x80, 7, 4, 3), 533570), /* ble_evt_attclient_attribute_found_idx */
            new ble_msg (new ble_header (0x80, 4, 4, 4), 2114), /* ble_evt_attclient_find_information_found_idx */
            new ble_msg (new ble_header (0x80, 5, 4, 5), 33346), /* ble_evt_attclient_attribute_value_idx */
            new ble_msg (new ble_header (0x80, 2, 4, 6), 130), /* ble_evt_attclient_read_multiple_response_idx */
            new ble_msg (new ble_header (0x80, 3, 5, 0), 2082), /* ble_evt_sm_smp_data_idx */
            new ble_msg (new ble_header (0x80, 3, 5, 1), 66), /* ble_evt_sm_bonding_fail_idx */
            new ble_msg (new ble_header (0x80, 5, 5, 2), 98), /* ble_evt_sm_passkey_display_idx */
            new ble_msg (new ble_header (0x80, 1, 5, 3), 2), /* ble_evt_sm_passkey_request_idx */
            new ble_msg (new ble_header (0x80, 4, 5, 4), 8738), /* ble_evt_sm_bond_status_idx */
            new ble_msg (new ble_header (0x80, 11, 6, 0), 8530467), /* ble_evt_gap_scan_response_idx */
            new ble_msg (new ble_header (0x80, 2, 6, 1), 34), /* ble_evt_gap_mode_changed_idx */
            new ble_msg (new ble_header (0x80, 7, 7, 0), 8742), /* ble_evt_hardware_io_port_status_idx */
            new ble_msg (new ble_header (0x80, 1, 7, 1), 2), /* ble_evt_hardware_soft_timer_idx */
            new ble_msg (new ble_header (0x80, 3, 7, 2), 82), /* ble_evt_hardware_adc_result_idx */
            new ble_msg (new ble_header (0, 0, 0, 0), 0)

        };

        #endregion

        #region Bluegiga BLE 1.5 and later API
        /// <summary>
        /// Row 25 (class 3, command 0). One connection byte gives 00 01 03 00 followed by that
        /// byte, five bytes in all. The parameter stays a byte when boxed, so it adds exactly one
        /// payload byte.
        /// </summary>
        public static byte[] ble_cmd_connection_disconnect(byte p_byteConnection)
        {
            byte[] message= ble_send_message(25, p_byteConnection);
            return message; 
        }

        /// <summary>
        /// Row 55 (class 6, command 2). With mode 1 the result is 00 01 06 02 01, a single payload
        /// byte after the header.
        /// </summary>
        public static byte[] ble_cmd_gap_discover(byte p_byteMode)
        {
            byte[] message = ble_send_message(55, p_byteMode);
            return message;
        }

        /// <summary>
        /// Row 57 with no arguments. The params list is empty, so the payload length is 0 and the
        /// result is the four bytes 00 00 06 04.
        /// </summary>
        public static byte[] ble_cmd_gap_end_procedure()
        {
            byte[] message = ble_send_message(57);
            return message;
        }

        /// <summary>
        /// Row 56 is ble_cmd_gap_connect_direct_idx. Six address bytes, one type byte and four
        /// ushorts make 15 payload bytes, matching table length 15, for 19 bytes in all. The
        /// address is sent reversed and each ushort low byte first.
        /// </summary>
        public static byte[] ble_cmd_gap_connect_direct(byte[] p_byteAddr, byte p_byteAddrType, ushort p_uiConnIntervalMin, ushort p_uiConnIntervalMax, ushort p_uiTimeout, ushort p_uiLatency)
        {
            // The four ushorts go on the wire in argument order: interval minimum, interval
            // maximum, timeout, latency. Swapping the arguments here swaps the fields in the
            // frame.
            byte[] message = ble_send_message(56, p_byteAddr, p_byteAddrType, p_uiConnIntervalMin, p_uiConnIntervalMax, p_uiTimeout, p_uiLatency);
            return message;
        }

        /// <summary>
        /// Row 58 (class 6, command 5). Four ushorts make 8 payload bytes, each low byte first, so
        /// a minimum of 0x0020 goes out as 20 00. The whole frame is 12 bytes, and its length byte
        /// matches the table length of 8.
        /// </summary>
        public static byte[] ble_cmd_gap_connect_selective(ushort p_uiConnIntervalMin, ushort p_uiConnIntervalMax, ushort p_uiTimeout, ushort p_uiLatency)
        {
            byte[] message = ble_send_message(58, p_uiConnIntervalMin, p_uiConnIntervalMax, p_uiTimeout, p_uiLatency);
            return message;
        }

        /// <summary>
        /// Row 63 (class 6, command 10). The address array is reversed and placed before the type
        /// byte, so {1, 2, 3, 4, 5, 6} with type 0 becomes 06 05 04 03 02 01 00. A six-byte address
        /// gives length 7 and 11 bytes in all. A null address makes GetType fail inside
        /// ble_send_message, and the result is then an empty array.
        /// </summary>
        public static byte[] ble_cmd_gap_set_directed_connectable_mode(byte[] p_byteAddr, byte p_byteAddrType)
        {
            byte[] message = ble_send_message(63, p_byteAddr, p_byteAddrType);
            return message;
        }

        /// <summary>
        /// Row 39 (class 4, command 5). The frame holds the connection byte, the handle low byte
        /// first, p_byteDataLength as given, then one byte per char of p_szData. Connection 1,
        /// handle 0x0010, length 3 and "ABC" give 00 07 04 05 01 10 00 03 41 42 43. The length byte
        /// is not checked against the string.
        /// </summary>
        public static byte[] ble_cmd_attclient_attribute_write(byte p_byteConnection, ushort p_uiAttHandle, byte p_byteDataLength, string p_szData)
        {
            byte[] message = ble_send_message(39, p_byteConnection, p_uiAttHandle, p_byteDataLength, p_szData);
            return message;
        }

        /// <summary>
        /// Row 34. p_attValue is sent reversed. The header length is the table's 8 plus the length
        /// of p_attValue.
        /// </summary>
        public static byte[] ble_cmd_attclient_find_by_type_value(byte p_byteConnection, ushort p_firstRequest, ushort p_lastRequest, ushort p_uuid, byte p_attValueLength, byte[] p_attValue)
        {
            // The value length byte is written as given, just before the reversed value, and is
            // not compared with p_attValue.Length.
            byte[] message = ble_send_message(34, p_byteConnection, p_firstRequest, p_lastRequest, p_uuid, p_attValueLength, p_attValue);
            return message;
        }

        /// <summary>
        /// Row 37 (class 4, command 3). The connection byte is followed by the first and last
        /// handles, each low byte first, for 5 payload bytes and 9 in all. Connection 0 with the
        /// range 0x0001 to 0xFFFF gives 00 05 04 03 00 01 00 FF FF.
        /// </summary>
        public static byte[] ble_cmd_attclient_find_information(byte p_byteConnection, ushort p_firstRequest, ushort p_lastRequest)
        {
            byte[] message = ble_send_message(37, p_byteConnection, p_firstRequest, p_lastRequest);
            return message;
        }

        /// <summary>
        /// Row 35. The header length is the payload length, the table's 8 when p_uuid has 2 bytes.
        /// The uuid is sent reversed, so {0x01, 0x02} goes out as 02 01.
        /// </summary>
        public static byte[] ble_cmd_attclient_read_by_group_type(byte p_byteConnection, ushort p_firstRequest, ushort p_lastRequest, byte p_uuidLength, byte[] p_uuid)
        {

            // p_uuidLength is written as given before the reversed uuid. A null p_uuid fails
            // inside ble_send_message, and the result is an empty array.
            byte[] message = ble_send_message(35, p_byteConnection, p_firstRequest, p_lastRequest, p_uuidLength, p_uuid);
            return message;
        }

        /// <summary>
        /// Row 36 (class 4, command 2). Same layout as ble_cmd_attclient_read_by_group_type,
        /// differing only in the command byte. A two-byte uuid therefore gives length 8, and the
        /// uuid goes out reversed after its length byte.
        /// </summary>
        public static byte[] ble_cmd_attclient_read_by_type(byte p_byteConnection, ushort p_firstRequest, ushort p_lastRequest, byte p_uuidLength, byte[] p_uuid)
        {
            byte[] message = ble_send_message(36, p_byteConnection, p_firstRequest, p_lastRequest, p_uuidLength, p_uuid);
            return message;
        }

        /// <summary>
        /// Row 40 (class 4, command 6). Same layout and encoding as
        /// ble_cmd_attclient_attribute_write; only the command byte differs, 6 instead of 5.
        /// </summary>
        public static byte[] ble_cmd_attclient_write_command(byte p_byteConnection, ushort p_uiAttHandle, byte p_byteDataLength, string p_szData)
        {
            byte[] message = ble_send_message(40, p_byteConnection, p_uiAttHandle, p_byteDataLength, p_szData);
            return message;
        }

        /// <summary>
        /// Row 48 (class 5, command 2). The frame is 00 01 05 02 followed by the handle byte.
        /// </summary>
        public static byte[] ble_cmd_sm_delete_bonding(byte p_handle)
        {
            byte[] message = ble_send_message(48, p_handle);
            return message;
        }

        /// <summary>
        /// Row 60 (class 6, command 7). Interval and window go low byte first and the active flag
        /// comes last, so 0x0010, 0x0008 and 1 give 00 05 06 07 10 00 08 00 01.
        /// </summary>
        public static byte[] ble_cmd_gap_set_scan_parameters(ushort p_scanInterval, ushort p_scanWindow, byte p_active)
        {
            byte[] message = ble_send_message(60,  p_scanInterval,  p_scanWindow,  p_active);
            return message;
        }

        /// <summary>
        /// Row 46 (class 5, command 0). The handle and the bonding flag are one byte each and keep
        /// argument order: 00 02 05 00 handle bonding.
        /// </summary>
        public static byte[] ble_cmd_sm_encrypt_start(byte handle, byte bonding)
        {
            byte[] message = ble_send_message(46, handle, bonding);
            return message;
        }

        /// <summary>
        /// Row 47 (class 5, command 1). The frame is 00 01 05 01 followed by the flag byte.
        /// </summary>
        public static byte[] ble_cmd_sm_set_bondable_mode(byte p_bondable)
        {
            byte[] message = ble_send_message(47, p_bondable);
            return message;
        }

        /// <summary>
        /// MsgID.ADDR_0X23 is 2, so this builds row 2 (class 0, command 2) with no payload: 00 00
        /// 00 02.
        /// </summary>
        public static byte[] ble_cmd_system_address_get()
        {
            byte[] message = ble_send_message((int)MsgID.ADDR_0X23);
            return message;
        }

        /// <summary>
        /// Row 8 (class 0, command 8) with no payload: 00 00 00 08.
        /// </summary>
        public static byte[] ble_cmd_system_get_info()
        {
            byte[] message = ble_send_message(8);
            return message;
        }

        /// <summary>
        /// MsgID.ADDR_0X21 is 1, so this builds row 1 with no payload: 00 00 00 01.
        /// </summary>
        public static byte[] ble_cmd_system_hello()
        {
            byte[] message = ble_send_message((int)MsgID.ADDR_0X21);
            return message;
        }

       

        /// <summary>
        /// Row 0 with its one boot-mode byte, 0 for a normal boot, giving 00 01 00 00 00.
        /// </summary>
        public static byte[] ble_cmd_system_reset()
        {
            // The cast is needed. An uncast 0 would box as int and add four big-endian bytes,
            // which would give 00 04 00 00 00 00 00 00 instead.
            byte[] message = ble_send_message(0, (byte)0);
            return message;
        }

        /// <summary>
        /// Reset the flash for commissioning
        /// </summary>
        /// <returns>Message to send</returns>
        public static byte[] ble_cmd_flash_ps_erase_all()
        {
            // Row 15 (class 1, command 2) with no payload: 00 00 01 02.
            byte[] message = ble_send_message(15);
            return message;
        }

        public static byte[] ble_cmd_flash_ps_dump()
        {
            // Row 14 (class 1, command 1) with no payload: 00 00 01 01.
            byte[] message = ble_send_message(14);
            return message;
        }

        public static byte[] ble_cmd_flash_ps_defrag()
        {
            // Row 13 (class 1, command 0) with no payload: 00 00 01 00.
            byte[] message = ble_send_message(13);
            return message;
        }

        /// <summary>
        /// Create a message to send to the BLE device
        /// </summary>
        /// <param name="p_iMsgID">API Message ID</param>
        /// <param name="list"> Parameter List</param>
        /// <returns>A message to send to BGM11</returns>
        public static byte[] ble_send_message(int p_iMsgID, params object[] list)
        {
            // Starts empty, so a failure before the final buffer exists returns a zero-length
            // array instead of throwing. A null element or a null list fails this way. Callers get
            // no other signal that something went wrong.
            byte[] message = new byte[0];
            try
            {
                ble_msg msg_from_api = new ble_msg();
                // Every argument reserves 4 bytes, the most any fixed-size type here writes;
                // strings and arrays then add their own length on top. For a byte, a ushort and a
                // three-char string this is 3 * 4 + 3 = 15 bytes, though only 6 are used. The
                // unused tail is never copied out.
                int capacity = list.Length * GeneralConst.BLE_HEADER_SIZE;
                foreach (object item in list)
                {
                    // A null item matches neither test and adds nothing here; it fails later, at
                    // GetType.
                    if (item is string)
                        capacity += ((string)item).Length;
                    else if (item is byte[])
                        capacity += ((byte[])item).Length;
                }

                // Scratch buffer; only its first k bytes reach the message.
                byte[] src = new byte[capacity];
                // k is the write position while arguments are encoded, and at the end it is the
                // payload length.
                int k = 0;

                for (int i = 0; i < list.Length; i++)
                {
                    // Types are matched exactly, so a boxed long, bool or char falls through every
                    // branch. Such an argument writes nothing and adds nothing to the length, and
                    // it is dropped without notice.
                    Type type = list[i].GetType();
                    if (type == typeof(byte))
                    {
                        // A byte goes out unchanged, as one byte.
                        src[k] = (byte)list[i];
                        k++;
                    }
                    else if (type == typeof(uint))
                    {
                        // Big-endian: 0x12345678 is written 12 34 56 78, the opposite byte order
                        // from the ushort branch below.
                        uint data = (uint)list[i];
                        src[k + 3] = (byte)(data & 0xFF);
                        src[k + 2] = (byte)((data >> 8) & 0xFF);
                        src[k + 1] = (byte)((data >> 16) & 0xFF);
                        src[k] = (byte)((data >> 24) & 0xFF);
                        k += 4;
                    }
                    else if (type == typeof(int))
                    {
                        // Same big-endian layout as uint. A negative value keeps its
                        // two's-complement bytes, so -2 becomes FF FF FF FE.
                        int data = (int)list[i];
                        src[k + 3] = (byte)(data & 0xFF);
                        src[k + 2] = (byte)((data >> 8) & 0xFF);
                        src[k + 1] = (byte)((data >> 16) & 0xFF);
                        src[k] = (byte)((data >> 24) & 0xFF);
                        k += 4;
                    }
                    else if (type == typeof(short))
                    {
                        // Two bytes, high byte first, so 0x1234 goes out as 12 34.
                        short data = (short)list[i];
                        src[k + 1] = (byte)(data & 0xFF);
                        src[k] = (byte)((data >> 8) & 0xFF);
                        k += 2;
                    }
                    else if (type == typeof(ushort))
                    {
                        // Unlike short, ushort goes low byte first, so 0x1234 goes out as 34 12.
                        // Every ushort parameter of the wrappers (handles, intervals, ranges,
                        // timeouts) takes this path.
                        ushort data = (ushort)list[i];
                        src[k] = (byte)(data & 0xFF);
                        src[k + 1] = (byte)((data >> 8) & 0xFF);
                        k = k + 2;
                    }
                    else if (type == typeof(string))
                    {
                        // Each char is cast to byte, which keeps only its low 8 bits in the
                        // default unchecked context, so a char above 0xFF loses its high byte. An
                        // empty string adds nothing.
                        string str = (string)list[i];
                        for (int j = 0; j < str.Length; j++)
                        {
                            src[k + j] = (byte)str[j];
                        }
                        k += str.Length;
                    }
                    else if (type == typeof(byte[]))
                    {
                        // Reversal applies to every array argument alike, whether address, uuid or
                        // value. An empty array adds nothing.
                        byte[] array = (byte[])list[i];
                        for (int s = 0; s < array.Length; s++)
                        {
                            // Arrays are copied back to front, so the caller's last byte is sent
                            // first: {0x01, 0x02, 0x03} goes out as 03 02 01.
                            src[k + s] = array[(array.Length - 1) - s];
                        }
                        k += array.Length;
                    }
                }

                // Header plus exactly the k bytes written, not the reserved capacity.
                message = new byte[GeneralConst.BLE_HEADER_SIZE + k];
                // The row is fetched only after the buffer exists. An index outside 0 to 192
                // throws here, and after the catch the method returns 4 + k zero bytes rather than
                // an empty array.
                msg_from_api = apis[p_iMsgID];
                // Taken from the row unchanged: 0x00 for command and response rows, 0x80 for event
                // rows. No length bits from k are added to it, which fits because the length byte
                // below can't exceed 255.
                message[0] = msg_from_api.hdr.type_hilen;
                // The header length is the payload length: the table's fixed parameters plus the
                // bytes of each string or array. For example, attribute_write with data "AB" has
                // table length 4, so the header says 6 and the message is 10 bytes. Past 255,
                // Convert.ToByte throws OverflowException and the catch returns the buffer with
                // only byte 0 written.
                message[1] = Convert.ToByte(k);
                // Class and command come from the row; the row's own length byte, lolen, is not
                // used for sending.
                message[2] = msg_from_api.hdr.cls;
                message[3] = msg_from_api.hdr.command;
                // Copies the payload after the header and stops at k, so the unused capacity in
                // src is dropped.
                for (int i = 0; i < k; i++)
                {
                    message[GeneralConst.BLE_HEADER_SIZE + i] = src[i];
                }

                string data_ = BitConverter.ToString(message);
            }
            catch (Exception)
            {
            }
            // After a failure this is returned as it stood: empty, all zero, or with only byte 0
            // set, depending on where the exception occurred.
            return message;
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_reset_id */
        public static string ble_rsp_system_reset()
        {
            // Formats row 82, giving "0x00 0x00 0x00 0x00 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_system_reset_idx);
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_hello_id */
        public static string ble_rsp_system_hello()
        {
            // Row 83 gives "0x00 0x00 0x00 0x01 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_system_hello_idx);
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_address_get_id */
        public static string ble_rsp_system_address_get()
        {

            // Row 84, whose table length is 6, gives "0x00 0x06 0x00 0x02 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_system_address_get_idx);
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_reg_write_id */
        public static string ble_rsp_system_reg_write()
        {
            // Row 85 gives "0x00 0x02 0x00 0x03 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_system_reg_write_idx);
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_reg_read_id */
        public static string ble_rsp_system_reg_read()
        {
            // Row 86 gives "0x00 0x03 0x00 0x04 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_system_reg_read_idx);
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_get_counters_id */
        public static string ble_rsp_system_get_counters()
        {
            // Row 87 gives "0x00 0x04 0x00 0x05 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_system_get_counters_idx);
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_get_connections_id */
        public static string ble_rsp_system_get_connections()
        {
            // Row 88 gives "0x00 0x01 0x00 0x06 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_system_get_connections_idx);
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_read_memory_id */
        public static string ble_rsp_system_read_memory()
        {
            // Row 89 gives "0x00 0x05 0x00 0x07 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_system_read_memory_idx);
        }

        /* Command Class: ble_cls_system, Command: ble_cmd_system_get_info_id */
        public static bool ble_rsp_system_get_info()
        {
            return true;
        }

        /* Command Class: ble_cls_attributes, Command: ble_cmd_attributes_write_id */
        public static string ble_rsp_attributes_write()
        {
            // Row 103 gives "0x00 0x02 0x02 0x00 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_attributes_write_idx);
        }

        /* Command Class: ble_cls_attributes, Command: ble_cmd_attributes_read_id */
        public static string ble_rsp_attributes_read()
        {
            // Row 104 gives "0x00 0x07 0x02 0x01 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_attributes_read_idx);
        }

        /* Command Class: ble_cls_attributes, Command: ble_cmd_attributes_read_type_id */
        public static string ble_rsp_attributes_read_type()
        {
            // Row 105 gives "0x00 0x05 0x02 0x02 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_attributes_read_type_idx);
        }

        /* Command Class: ble_cls_attributes, Command: ble_cmd_attributes_user_response_id */
        public static string ble_rsp_attributes_user_response()
        {
            // Row 106 gives "0x00 0x00 0x02 0x03 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_attributes_user_response_idx);
        }

        /* Command Class: ble_cls_connection, Command: ble_cmd_connection_disconnect_id */
        public static string ble_rsp_connection_disconnect()
        {
            // Row 107 gives "0x00 0x03 0x03 0x00 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_connection_disconnect_idx);
        }

        /* Command Class: ble_cls_connection, Command: ble_cmd_connection_get_rssi_id */
        public static string ble_rsp_connection_get_rssi()
        {
            // Row 108 gives "0x00 0x02 0x03 0x01 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_connection_get_rssi_idx);
        }

        /* Command Class: ble_cls_gap, Command: ble_cmd_gap_set_mode_id */
        public static string ble_rsp_gap_set_mode()
        {
            // Row 136 gives "0x00 0x02 0x06 0x01 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_gap_set_mode_idx);
        }

        /* Command Class: ble_cls_gap, Command: ble_cmd_gap_discover_id */
        public static string ble_rsp_gap_discover(byte[] message)
        {
            // Bytes 4 and 5, the first two after the header, are combined low byte first: 0x34 and
            // 0x12 give 0x1234, and two zero bytes give 0. The frame must hold at least 6 bytes;
            // shorter or null input throws out of this method, since nothing here catches it.
            int result = (message[5] << 8) & 0x0000ff00;
            result = (message[4] & 0x000000ff) | result;

            // Only a zero result is reported. Any other value is neither printed nor returned.
            if (result == 0)
            {
                System.Console.WriteLine("Scan procedure was successfully started!");
            }
            // Returned whatever the result was: the text of row 137, "0x00 0x02 0x06 0x02 ",
            // rather than anything read from message.
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_gap_discover_idx);
        }

        /* Command Class: ble_cls_gap, Command: ble_cmd_gap_connect_direct_id */
        public static byte ble_rsp_gap_connect_direct(byte[] message)
        {
            // Bytes 4 and 5 must both be zero for success. The check stops at byte 4 when that
            // byte is non-zero, so the frame needs 5 bytes to fail this test and 7 to pass it.
            if (message[4] == 0x00 && message[5] == 0x00)
            {
                System.Console.WriteLine("Gap_connect_direct procedure was successfully started");
                // Byte 6, right after the two checked bytes, is returned as the result.
                return message[6];
            }
            else
            {
                // Returned whenever either checked byte is non-zero.
                return 0xFF;
            }
        }

        /* Command Class: ble_cls_gap, Command: ble_cmd_gap_end_procedure_id */
        public static string ble_rsp_gap_end_procedure()
        {
            // Row 139 gives "0x00 0x02 0x06 0x04 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_gap_end_procedure_idx);
        }

        /* Command Class: ble_cls_sm, Command: ble_cmd_sm_set_bondable_mode_id */
        public static string ble_rsp_sm_set_bondable()
        {
            // Row 129 gives "0x00 0x00 0x05 0x01 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_rsp_sm_set_bondable_mode_idx);
        }

        /// <summary>
        /// Turns one apis row into text without reading any received bytes. Event rows give only
        /// their class and command; other rows give all four header bytes in wire order. Row 84
        /// gives "0x00 0x06 0x00 0x02 ", and row 191 gives "0x07 0x02 ".
        /// </summary>
        public static string ble_GetReceived_Message(int p_iMsgID)
        {
            string Log = "";
            try
            {
                // An index outside 0 to 192 throws here; the catch swallows it, and the method
                // returns an empty string.
                ble_msg msg_from_api = apis[p_iMsgID];

                // Exactly 0x80 marks an event row. Commands and responses both carry 0x00, so they
                // share the else branch.
                if (msg_from_api.hdr.type_hilen == (int)ble_msg_types.ble_msg_type_evt)
                {
                    byte[] arrayofdata = { msg_from_api.hdr.cls, msg_from_api.hdr.command };
                    foreach (byte element in arrayofdata)
                    {
                        // Each byte ends up as 0x and two lowercase hex digits followed by a
                        // space, so a non-empty result always ends with a space.
                        Log += string.Format("0x{0:x2} ", element);
                    }
                }
                else
                {
                    // Convert.ToByte on a byte returns it unchanged, so these are the four stored
                    // header bytes, the table length included.
                    byte[] arrayofdata = { msg_from_api.hdr.type_hilen, Convert.ToByte(msg_from_api.hdr.lolen), msg_from_api.hdr.cls, msg_from_api.hdr.command };
                    foreach (byte element in arrayofdata)
                    {
                        Log += string.Format("0x{0:x2} ", element);
                    }
                }
            }
            catch (Exception)
            {
            }
            // Empty only when the lookup failed; every valid row yields at least two entries.
            return Log;
        }

        /* Command Class: ble_cls_attributes, Command: ble_evt_attributes_value_id */
        public static string ble_evt_attributes_value()
        {
            // Event row 168, whose first byte is 0x80, so only class and command appear: "0x02
            // 0x00 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_attributes_value_idx);
        }

        /* Command Class: ble_cls_attributes, Command: ble_evt_attributes_user_request_id */
        public static string ble_evt_attributes_user_request()
        {
            // Row 169 gives "0x02 0x01 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_attributes_user_request_idx);
        }

        /* Command Class: ble_cls_connection, Command: ble_evt_connection_status_id */
        public static string ble_evt_connection_status()
        {
            // Row 170 gives "0x03 0x00 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_connection_status_idx);
        }

        /* Command Class: ble_cls_connection, Command: ble_evt_connection_disconnected_id */
        public static byte ble_evt_connection_disconnected(byte[] message)
        {
            // The reason is bytes 5 and 6 combined low byte first. For example, 0x13 and 0x02 give
            // 0x0213, which prints as 0x213 because the {0:X} format adds no leading zeros. Input
            // shorter than 7 bytes throws here, before anything is printed.
            int result = (message[6] << 8) & 0x0000ff00;
            result = (message[5] & 0x000000ff) | result;
            System.Console.WriteLine("ble_evt_connection_disconnected() ---> Reason: 0x{0:X}",result);
            // Byte 4, just before the reason, is returned.
            return message[4];
        }

        /// <summary>
        /// Like ble_GetReceived_Message, but it always gives only class and command, whatever the
        /// row's type. Row 55 gives "0x06 0x02 " here, while ble_GetReceived_Message gives all four
        /// bytes for it. An index outside the table is caught and gives an empty string.
        /// </summary>
        public static string ble_GetReceived_Event(int p_iMsgID)
        {
            string Log = "";
            try
            {
                ble_msg msg_from_api = apis[p_iMsgID];

                byte[] arrayofdata = { msg_from_api.hdr.cls, msg_from_api.hdr.command };
                foreach (byte element in arrayofdata)
                {
                    Log += string.Format("0x{0:x2} ", element);
                }
            }
            catch (Exception)
            {
            }
            return Log;
        }

        /* Command Class: ble_cls_attclient, Command: ble_evt_attclient_procedure_completed_id */
        public static string ble_evt_attclient_procedure_completed()
        {
            // Row 176 gives "0x04 0x01 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_attclient_procedure_completed_idx);
        }

        /* Command Class: ble_cls_attclient, Command: ble_evt_attclient_attribute_found_id */
        public static string ble_evt_attclient_attribute_found()
        {
            // Row 178 gives "0x04 0x03 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_attclient_attribute_found_idx);
        }

        /* Command Class: ble_cls_attclient, Command: ble_evt_attclient_find_information_found_id */
        public static string ble_evt_attclient_find_information_found()
        {
            // Row 179 gives "0x04 0x04 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_attclient_find_information_found_idx);
        }

        /* Command Class: ble_cls_attclient, Command: ble_evt_attclient_attribute_value_id */
        public static string ble_evt_attclient_attribute_value()
        {
            // Row 180 gives "0x04 0x05 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_attclient_attribute_value_idx);
        }

        public static string ble_evt_attclient_read_multiple_response()
        {
            // Row 181 gives "0x04 0x06 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_attclient_read_multiple_response_idx);
        }

        /* Command Class: ble_cls_gap, Command: ble_evt_gap_scan_response_id */
        public static string ble_evt_gap_scan_response(byte[] message)
        {
            // The text comes from row 187 alone: "0x06 0x00 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_gap_scan_response_idx);
        }

        /* Command Class: ble_cls_gap, Command: ble_evt_gap_mode_changed_id */
        public static string ble_evt_gap_mode_changed()
        {
            // Row 188 gives "0x06 0x01 ".
            return ble_GetReceived_Message((int)ble_msg_idx.ble_evt_gap_mode_changed_idx);
        }
        #endregion
    }
}
