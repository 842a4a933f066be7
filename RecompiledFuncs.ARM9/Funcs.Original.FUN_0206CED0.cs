using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using System;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Updates the object passed in R0, kept in R4 for the whole routine. If the word at +0x3C
        /// is zero, it either loads the offsets at +0x5F8/+0x5FC from a 48-byte table record, or
        /// adds them to the position words at +0x0C/+0x10. Otherwise it applies the step requests
        /// in the block that +0x08 points to, then refreshes the words at +0x600..+0x608.
        /// </summary>
        public static void FUN_0206CED0(RecompContext ctx) {
            Recomp.NoteEntry(0x206ced0);
            // Bit 0 of the link only marks Thumb state, so it is cleared before being compared
            // with popped return targets.
            var __return_addr = ctx.R14 & ~1u;
            // When a suspended call is being resumed, control jumps to the recorded address. The
            // prologue is skipped, so the frame pushed on the original entry is reused.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x206cef8)) goto loc_206cef8;
                if (Recomp.TakePendingResume(0x206cefa)) goto loc_206cefa;
                if (Recomp.TakePendingResume(0x206cf00)) goto loc_206cf00;
                if (Recomp.TakePendingResume(0x206cf0a)) goto loc_206cf0a;
                if (Recomp.TakePendingResume(0x206cf34)) goto loc_206cf34;
                if (Recomp.TakePendingResume(0x206cf50)) goto loc_206cf50;
                if (Recomp.TakePendingResume(0x206cf9a)) goto loc_206cf9a;
                if (Recomp.TakePendingResume(0x206cfb4)) goto loc_206cfb4;
                if (Recomp.TakePendingResume(0x206cfb6)) goto loc_206cfb6;
                if (Recomp.TakePendingResume(0x206cfd2)) goto loc_206cfd2;
                if (Recomp.TakePendingResume(0x206cfd4)) goto loc_206cfd4;
                if (Recomp.TakePendingResume(0x206cfe0)) goto loc_206cfe0;
                if (Recomp.TakePendingResume(0x206d016)) goto loc_206d016;
                if (Recomp.TakePendingResume(0x206d01a)) goto loc_206d01a;
                if (Recomp.TakePendingResume(0x206d03e)) goto loc_206d03e;
                if (Recomp.TakePendingResume(0x206d05e)) goto loc_206d05e;
                if (Recomp.TakePendingResume(0x206d062)) goto loc_206d062;
                if (Recomp.TakePendingResume(0x206d0a4)) goto loc_206d0a4;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CEC0, 5, true);
            Recomp.NoteBlock(ctx, 0x206ced0);
            // Pending scheduler events run before the routine touches memory, once this block's
            // fetch cost has been charged.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x206ced0);
            // STMDB r13!, {r3-r5,r14}
            var __stmdb_93 = ctx.R13;
            // The four words are stored before R13 is lowered, which gives the same result as
            // STMDB with writeback. R14 lands at the highest slot and is the word the pops read
            // back as the return target.
            var __stmdb_94 = __stmdb_93 - 0x10;
            Memory.Write32(__stmdb_94, ctx.R3);
            Memory.Write32(__stmdb_94 + 4u, ctx.R4);
            Memory.Write32(__stmdb_94 + 8u, ctx.R5);
            Memory.Write32(__stmdb_94 + 12u, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stmdb_94, 4, true);
            ctx.R13 = __stmdb_93 - 0x10;
            // MOV r4, r0
            ctx.R4 = ctx.R0;
            // LDR r1, [r4, #0x3c]
            ctx.R1 = Loads.Word((ctx.R4 + 0x3c));
            // CMP r1, #0
            {
                var @__cmp_op1_95 = ctx.R1;
                ctx.Z = @__cmp_op1_95 == 0u;
            }
            // BNE 0x206cf50
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cf50, true);
                goto loc_206cf50;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CEC0, 3, true) + CPUTiming.FetchCycles(0x0206CEE0, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206D0A8);
            // LDR r2, =0x5EE
            ctx.R2 = 1518;
            // MOV r1, #0x1a
            ctx.R1 = 26;
            // LDRH r3, [r4, r2]
            ctx.R3 = Loads.Halfword((ctx.R4 + ctx.R2));
            // LSL r1, r1, #4
            ctx.R1 = ctx.R1 << 4;
            // ADD r0, r4, r1
            ctx.R0 = (ctx.R4 + ctx.R1);
            // LSL r3, r3, #0x1f
            ctx.R3 = ctx.R3 << 31;
            // LSR r3, r3, #0x1f
            {
                var @__shift_res_98 = ctx.R3 >> 31;
                ctx.Z = @__shift_res_98 == 0u;
                ctx.R3 = @__shift_res_98;
            }
            // BEQ 0x206cf34
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cf34, true);
                goto loc_206cf34;
            }
            // Bit 2 of the word at +0x1E0 is inverted into R0. When the bit is set, R0 becomes 0
            // and the routine returns without touching anything.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CEE0, 5, true);
            // ADD r1, #0x40
            ctx.R1 = (ctx.R1 + 0x40);
            // LDR r0, [r4, r1]
            ctx.R0 = Loads.Word((ctx.R4 + ctx.R1));
            // LSL r0, r0, #0x1d
            ctx.R0 = ctx.R0 << 29;
            // LSR r0, r0, #0x1f
            {
                var @__shift_res_100 = ctx.R0 >> 31;
                ctx.Z = @__shift_res_100 == 0u;
                ctx.R0 = @__shift_res_100;
            }
            // BNE 0x206cef8
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cef8, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CEE0, 2, true);
                // MOV r0, #1
                ctx.R0 = 1;
                // B 0x206cefa
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cefa, true);
                goto loc_206cefa;
            }
            loc_206cef8: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CEE0, 1, true);
            // MOV r0, #0
            ctx.R0 = 0;
            loc_206cefa: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CEE0, 2, true);
            // CMP r0, #0
            {
                var @__cmp_op1_102 = ctx.R0;
                var @__cmp_op2_103 = 0u;
                var @__cmp_res_104 = @__cmp_op1_102 - @__cmp_op2_103;
                ctx.N = (int)@__cmp_res_104 < 0;
                ctx.Z = @__cmp_res_104 == 0;
                ctx.C = @__cmp_op1_102 >= @__cmp_op2_103;
                ctx.V = (int)((@__cmp_op1_102 ^ @__cmp_op2_103) & (@__cmp_op1_102 ^ @__cmp_res_104)) < 0;
            }
            // BNE 0x206cf00
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cf00, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CEE0, 1, true);
                // B 0x206d0a4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d0a4, true);
                goto loc_206d0a4;
            }
            // R0 = object + 0x40 and R1 = 0x2100940 are the arguments. The returned R0 is used
            // below, unchecked, as the record index.
            loc_206cf00: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CF00, 5, true);
            // MOV r0, r4
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206D0AC);
            // LDR r1, =0x2100940
            ctx.R1 = 0x2100940u;
            // ADD r0, #0x40
            {
                var @__add_lhs_105 = ctx.R0;
                var @__add_rhs_106 = 64u;
                var @__add_res_107 = @__add_lhs_105 + @__add_rhs_106;
                ctx.N = (int)@__add_res_107 < 0;
                ctx.Z = @__add_res_107 == 0;
                ctx.C = @__add_res_107 < @__add_lhs_105;
                ctx.V = (int)((@__add_lhs_105 ^ @__add_res_107) & (@__add_rhs_106 ^ @__add_res_107)) < 0;
                ctx.R0 = @__add_res_107;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x2030ab4, true);
            // BL 0x2030ab4
            ctx.R14 = 0x206cf0bu;
            // The return site is recorded while the callee runs, so a suspension inside it can
            // resume here.
            Recomp.PushActiveCall(0x206cf0a);
            FUN_02030AB4(ctx);
            Recomp.PopActiveCall();
            // If a callee is unwinding and this frame cannot take the resume, return at once
            // without popping. The frame stays for the later resume at 0x206cf0a.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206cf0a)) return;
            loc_206cf0a: ;
            // The table pointer is at +0x1D4 (0x75 << 2) and records are 0x30 bytes. Index 3 reads
            // the record at table + 0x90. Fields +0x24 and +0x28 of that record fill +0x5F8 and
            // +0x5FC.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206CF00, 11, true) + CPUTiming.FetchCycles(0x0206CF20, 10, true);
            // MOV r1, #0x75
            ctx.R1 = 117;
            // LSL r1, r1, #2
            ctx.R1 = ctx.R1 << 2;
            // LDR r2, [r4, r1]
            ctx.R2 = Loads.Word((ctx.R4 + ctx.R1));
            // MOV r1, #0x30
            ctx.R1 = 48;
            // MUL r1, r0
            ctx.R1 = ctx.R0 * ctx.R1;
            // ADD r2, r2, r1
            ctx.R2 = (ctx.R2 + ctx.R1);
            // LDR r0, [r2, #0x24]
            ctx.R0 = Loads.Word((ctx.R2 + 0x24));
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206D0B0);
            // LDR r1, =0x5F8
            ctx.R1 = 1528;
            // STR r0, [r4, r1]
            Memory.Write32((ctx.R4 + ctx.R1), ctx.R0);
            // LDR r0, [r2, #0x28]
            ctx.R0 = Loads.Word((ctx.R2 + 0x28));
            // NEG r2, r0
            ctx.R2 = (0u - ctx.R0);
            // ADD r0, r1, #4
            ctx.R0 = (ctx.R1 + 4);
            // STR r2, [r4, r0]
            Memory.Write32((ctx.R4 + ctx.R0), ctx.R2);
            // MOV r0, r1
            ctx.R0 = ctx.R1;
            // SUB r0, #0xa
            ctx.R0 = (ctx.R0 - 10);
            // LDRH r2, [r4, r0]
            ctx.R2 = Loads.Halfword((ctx.R4 + ctx.R0));
            // MOV r0, #1
            ctx.R0 = 1;
            // SUB r1, #0xa
            {
                var @__sub_lhs_114 = ctx.R1;
                var @__sub_rhs_115 = 10u;
                var @__sub_res_116 = @__sub_lhs_114 - @__sub_rhs_115;
                ctx.C = @__sub_lhs_114 >= @__sub_rhs_115;
                ctx.V = (int)((@__sub_lhs_114 ^ @__sub_rhs_115) & (@__sub_lhs_114 ^ @__sub_res_116)) < 0;
                ctx.R1 = @__sub_res_116;
            }
            // BIC r2, r0
            ctx.R2 = (ctx.R2 & ~ctx.R0);
            ctx.N = ((int)ctx.R2) < 0;
            ctx.Z = (ctx.R2) == 0u;
            // STRH r2, [r4, r1]
            Memory.Write16((ctx.R4 + ctx.R1), (ushort)ctx.R2);
            // POP {r3-r5,pc}
            var __pop_117 = ctx.R13;
            var __pop_118 = __pop_117;
            ctx.R3 = Memory.Read32(__pop_118);
            ctx.R4 = Memory.Read32((__pop_118 + 4u));
            ctx.R5 = Memory.Read32((__pop_118 + 8u));
            var __ldm_target_119 = Memory.Read32((__pop_118 + 12u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_118, 4, false);
            ctx.R13 = __pop_117 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ldm_target_119, (__ldm_target_119 & 1u) != 0u);
            // A popped target other than the caller's return address is routed to a label in this
            // routine when it matches one.
            if ((__ldm_target_119 & ~1u) != __return_addr) {
                switch (__ldm_target_119 & ~1u) {
                    case 0x206cef8u: goto loc_206cef8;
                    case 0x206cefau: goto loc_206cefa;
                    case 0x206cf00u: goto loc_206cf00;
                    case 0x206cf34u: goto loc_206cf34;
                    case 0x206cf50u: goto loc_206cf50;
                    case 0x206cf9au: goto loc_206cf9a;
                    case 0x206cfb4u: goto loc_206cfb4;
                    case 0x206cfb6u: goto loc_206cfb6;
                    case 0x206cfd2u: goto loc_206cfd2;
                    case 0x206cfd4u: goto loc_206cfd4;
                    case 0x206cfe0u: goto loc_206cfe0;
                    case 0x206d016u: goto loc_206d016;
                    case 0x206d01au: goto loc_206d01a;
                    case 0x206d03eu: goto loc_206d03e;
                    case 0x206d05eu: goto loc_206d05e;
                    case 0x206d062u: goto loc_206d062;
                    case 0x206d0a4u: goto loc_206d0a4;
                }
                // An address inside this routine (0x206CED2..0x206D0BB) that is not a known label
                // cannot be handled and raises an error. The entry address 0x206CED0 wraps outside
                // this range and is treated as an indirect jump.
                if (((__ldm_target_119 & ~1u) - 0x206ced2u) < 0x1eau) throw Recomp.JumpError("FUN_0206CED0", 0x206cf32u, __ldm_target_119);
                var __jump_target_120 = ctx.R14;
                Recomp.IndirectJump(ctx, __ldm_target_119);
                Recomp.TailJump(ctx, __jump_target_120, __return_addr);
            }
            // Sets the CPSR Thumb bit (bit 5) from bit 0 of the return address before returning to
            // the caller.
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ldm_target_119 & 1u) << 5), 0xffu);
            return;
            // Reached from the bit 0 test with R0 = object + 0x1A0 and R2 = 0x5EE still live.
            // Writes +0x1C4 = +0x0C plus +0x5F8, +0x1C8 = +0x10 plus +0x5FC, and copies +0x14 to
            // +0x1CC.
            loc_206cf34: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206CF20, 6, true) + CPUTiming.FetchCycles(0x0206CF40, 8, true);
            // MOV r1, r2
            ctx.R1 = ctx.R2;
            // ADD r1, #0xa
            ctx.R1 = (ctx.R1 + 10);
            // LDR r3, [r4, #0xc]
            ctx.R3 = Loads.Word((ctx.R4 + 0xc));
            // LDR r1, [r4, r1]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R1));
            // ADD r2, #0xe
            ctx.R2 = (ctx.R2 + 14);
            // ADD r1, r3, r1
            ctx.R1 = (ctx.R3 + ctx.R1);
            // STR r1, [r0, #0x24]
            Memory.Write32((ctx.R0 + 0x24), ctx.R1);
            // LDR r3, [r4, #0x10]
            ctx.R3 = Loads.Word((ctx.R4 + 0x10));
            // LDR r1, [r4, r2]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R2));
            // ADD r1, r3, r1
            {
                var @__add_lhs_130 = ctx.R3;
                var @__add_rhs_131 = ctx.R1;
                var @__add_res_132 = @__add_lhs_130 + @__add_rhs_131;
                ctx.N = (int)@__add_res_132 < 0;
                ctx.Z = @__add_res_132 == 0;
                ctx.C = @__add_res_132 < @__add_lhs_130;
                ctx.V = (int)((@__add_lhs_130 ^ @__add_res_132) & (@__add_rhs_131 ^ @__add_res_132)) < 0;
                ctx.R1 = @__add_res_132;
            }
            // STR r1, [r0, #0x28]
            Memory.Write32((ctx.R0 + 0x28), ctx.R1);
            // LDR r1, [r4, #0x14]
            ctx.R1 = Loads.Word((ctx.R4 + 0x14));
            // STR r1, [r0, #0x2c]
            Memory.Write32((ctx.R0 + 0x2c), ctx.R1);
            // POP {r3-r5,pc}
            var __pop_133 = ctx.R13;
            var __pop_134 = __pop_133;
            ctx.R3 = Memory.Read32(__pop_134);
            ctx.R4 = Memory.Read32((__pop_134 + 4u));
            ctx.R5 = Memory.Read32((__pop_134 + 8u));
            var __ldm_target_135 = Memory.Read32((__pop_134 + 12u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_134, 4, false);
            ctx.R13 = __pop_133 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ldm_target_135, (__ldm_target_135 & 1u) != 0u);
            if ((__ldm_target_135 & ~1u) != __return_addr) {
                switch (__ldm_target_135 & ~1u) {
                    case 0x206cef8u: goto loc_206cef8;
                    case 0x206cefau: goto loc_206cefa;
                    case 0x206cf00u: goto loc_206cf00;
                    case 0x206cf34u: goto loc_206cf34;
                    case 0x206cf50u: goto loc_206cf50;
                    case 0x206cf9au: goto loc_206cf9a;
                    case 0x206cfb4u: goto loc_206cfb4;
                    case 0x206cfb6u: goto loc_206cfb6;
                    case 0x206cfd2u: goto loc_206cfd2;
                    case 0x206cfd4u: goto loc_206cfd4;
                    case 0x206cfe0u: goto loc_206cfe0;
                    case 0x206d016u: goto loc_206d016;
                    case 0x206d01au: goto loc_206d01a;
                    case 0x206d03eu: goto loc_206d03e;
                    case 0x206d05eu: goto loc_206d05e;
                    case 0x206d062u: goto loc_206d062;
                    case 0x206d0a4u: goto loc_206d0a4;
                }
                if (((__ldm_target_135 & ~1u) - 0x206ced2u) < 0x1eau) throw Recomp.JumpError("FUN_0206CED0", 0x206cf4eu, __ldm_target_135);
                var __jump_target_136 = ctx.R14;
                Recomp.IndirectJump(ctx, __ldm_target_135);
                Recomp.TailJump(ctx, __jump_target_136, __return_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ldm_target_135 & 1u) << 5), 0xffu);
            return;
            loc_206cf50: ;
            // Stepping mode. The block at +0x08 holds signed requests. +0x18 steps the level and
            // takes priority; +0x1C steps within the slot array and is only looked at when +0x18
            // is zero.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CF40, 4, true);
            // LDR r2, [r4, #0x8]
            ctx.R2 = Loads.Word((ctx.R4 + 0x8));
            // LDR r1, [r2, #0x18]
            ctx.R1 = Loads.Word((ctx.R2 + 0x18));
            // CMP r1, #0
            {
                var @__cmp_op1_137 = ctx.R1;
                ctx.Z = @__cmp_op1_137 == 0u;
            }
            // BEQ 0x206d01a
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d01a, true);
                goto loc_206d01a;
            }
            // Z is known to be false here, so BGE sends only positive requests to the forward path
            // and negative ones fall through. Only N and V are needed for BGE.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CF40, 3, true);
            // CMP r1, #0
            {
                var @__cmp_op1_140 = ctx.R1;
                var @__cmp_op2_141 = 0u;
                var @__cmp_res_142 = @__cmp_op1_140 - @__cmp_op2_141;
                ctx.N = (int)@__cmp_res_142 < 0;
                ctx.V = (int)((@__cmp_op1_140 ^ @__cmp_op2_141) & (@__cmp_op1_140 ^ @__cmp_res_142)) < 0;
            }
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206D0B0);
            // LDR r0, =0x5F8
            ctx.R0 = 1528;
            // BGE 0x206cfb6
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cfb6, true);
                goto loc_206cfb6;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CF40, 1, true) + CPUTiming.FetchCycles(0x0206CF60, 2, true);
            // LDR r1, [r4, r0]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R0));
            // CMP r1, #0
            {
                var @__cmp_op1_143 = ctx.R1;
                ctx.Z = @__cmp_op1_143 == 0u;
            }
            // BEQ 0x206d062
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d062, true);
                goto loc_206d062;
            }
            // Backward step on the level counter at +0x5F8. A zero counter does nothing. Otherwise
            // the counter is decremented and the current entry at +0x5E8 is replaced by the word
            // at offset 0 of that entry.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CF60, 11, true);
            // SUB r3, r1, #1
            ctx.R3 = (ctx.R1 - 1);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // STR r3, [r4, r0]
            Memory.Write32((ctx.R4 + ctx.R0), ctx.R3);
            // SUB r1, #0x10
            ctx.R1 = (ctx.R1 - 16);
            // LDR r1, [r4, r1]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R1));
            // MOV r2, r0
            ctx.R2 = ctx.R0;
            // SUB r2, #0x10
            ctx.R2 = (ctx.R2 - 16);
            // LDR r1, [r1]
            ctx.R1 = Loads.Word((ctx.R1));
            // CMP r3, #0
            {
                var @__cmp_op1_155 = ctx.R3;
                ctx.Z = @__cmp_op1_155 == 0u;
            }
            // STR r1, [r4, r2]
            Memory.Write32((ctx.R4 + ctx.R2), ctx.R1);
            // BEQ 0x206cf9a
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cf9a, true);
            } else {
                // The level is still above zero. The slot array, count and index are taken from
                // the entry that the new entry links to. The index is the halfword at the new
                // entry +0xE0, widened to a word.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CF60, 3, true) + CPUTiming.FetchCycles(0x0206CF80, 13, true);
                // LDR r5, [r1]
                ctx.R5 = Loads.Word((ctx.R1));
                // MOV r2, r0
                ctx.R2 = ctx.R0;
                // MOV r3, r5
                ctx.R3 = ctx.R5;
                // ADD r3, #0xec
                ctx.R3 = (ctx.R3 + 0xec);
                // SUB r2, #0x14
                ctx.R2 = (ctx.R2 - 20);
                // STR r3, [r4, r2]
                Memory.Write32((ctx.R4 + ctx.R2), ctx.R3);
                // MOV r2, r0
                ctx.R2 = ctx.R0;
                // ADD r5, #0xe8
                ctx.R5 = (ctx.R5 + 0xe8);
                // LDRH r3, [r5]
                ctx.R3 = Loads.Halfword((ctx.R5));
                // SUB r2, #0xc
                ctx.R2 = (ctx.R2 - 12);
                // ADD r1, #0xe0
                ctx.R1 = (ctx.R1 + 0xe0);
                // STRH r3, [r4, r2]
                Memory.Write16((ctx.R4 + ctx.R2), (ushort)ctx.R3);
                // LDRH r1, [r1]
                ctx.R1 = Loads.Halfword((ctx.R1));
                // ADD r0, #4
                ctx.R0 = (ctx.R0 + 4);
                // STR r1, [r4, r0]
                Memory.Write32((ctx.R4 + ctx.R0), ctx.R1);
                // B 0x206cfb4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cfb4, true);
                goto loc_206cfb4;
            }
            // The level reached zero, so the state is reset to the root. The current entry is the
            // word at +0x1E4, the count at +0x5EC is 0, and the slot array at +0x5E4 is the
            // address +0x1E4 itself. Slot 0 of that array is therefore the root entry.
            loc_206cf9a: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CF80, 3, true) + CPUTiming.FetchCycles(0x0206CFA0, 10, true);
            // MOV r1, #0x79
            ctx.R1 = 121;
            // LSL r1, r1, #2
            ctx.R1 = ctx.R1 << 2;
            // ADD r2, r4, r1
            ctx.R2 = (ctx.R4 + ctx.R1);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // LDR r3, [r2]
            ctx.R3 = Loads.Word((ctx.R2));
            // SUB r1, #0x10
            ctx.R1 = (ctx.R1 - 16);
            // STR r3, [r4, r1]
            Memory.Write32((ctx.R4 + ctx.R1), ctx.R3);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // MOV r3, #0
            ctx.R3 = 0;
            // SUB r1, #0xc
            ctx.R1 = (ctx.R1 - 12);
            // STRH r3, [r4, r1]
            Memory.Write16((ctx.R4 + ctx.R1), (ushort)ctx.R3);
            // SUB r0, #0x14
            ctx.R0 = (ctx.R0 - 20);
            // STR r2, [r4, r0]
            Memory.Write32((ctx.R4 + ctx.R0), ctx.R2);
            loc_206cfb4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFA0, 1, true);
            // B 0x206d016
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206d016, true);
            goto loc_206d016;
            // Forward step on the level, allowed only while +0x5F8 is below the limit at +0x5F4
            // (signed compare). At the limit, the step is dropped.
            loc_206cfb6: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFA0, 5, true);
            // SUB r1, r0, #4
            ctx.R1 = (ctx.R0 - 4);
            // LDR r2, [r4, r0]
            ctx.R2 = Loads.Word((ctx.R4 + ctx.R0));
            // LDR r1, [r4, r1]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R1));
            // CMP r2, r1
            {
                var @__cmp_op1_182 = ctx.R2;
                var @__cmp_op2_183 = ctx.R1;
                var @__cmp_res_184 = @__cmp_op1_182 - @__cmp_op2_183;
                ctx.N = (int)@__cmp_res_184 < 0;
                ctx.V = (int)((@__cmp_op1_182 ^ @__cmp_op2_183) & (@__cmp_op1_182 ^ @__cmp_res_184)) < 0;
            }
            // BGE 0x206d062
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d062, true);
                goto loc_206d062;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFC0, 8, true);
            // SUB r0, #0x10
            ctx.R0 = (ctx.R0 - 16);
            // LDR r0, [r4, r0]
            ctx.R0 = Loads.Word((ctx.R4 + ctx.R0));
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // ADD r1, #0xe8
            ctx.R1 = (ctx.R1 + 0xe8);
            // LDRH r2, [r1]
            ctx.R2 = Loads.Halfword((ctx.R1));
            // MOV r1, #1
            ctx.R1 = 1;
            // TST r1, r2
            {
                var @__tst_res_188 = ctx.R1 & ctx.R2;
                ctx.Z = @__tst_res_188 == 0u;
            }
            // BEQ 0x206cfd2
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cfd2, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFC0, 1, true);
                // B 0x206cfd4
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cfd4, true);
                goto loc_206cfd4;
            }
            loc_206cfd2: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFC0, 1, true);
            // SUB r2, #1
            ctx.R2 = (ctx.R2 - 1);
            // Halves the count in R2, rounding toward zero. An even count is first reduced by one.
            // Examples: count 6 becomes 5 and then 2, count 7 gives 3, and count 0 gives 0 because
            // (-1 + 1) >> 1 is 0.
            loc_206cfd4: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFC0, 5, true);
            // LSR r1, r2, #0x1f
            ctx.R1 = ctx.R2 >> 31;
            // ADD r1, r2, r1
            ctx.R1 = (ctx.R2 + ctx.R1);
            // ASR r2, r1, #0x1
            ctx.R2 = (uint)((int)ctx.R1 >> 1);
            // CMP r2, #0
            {
                var @__cmp_op1_215 = ctx.R2;
                var @__cmp_op2_216 = 0u;
                var @__cmp_res_217 = @__cmp_op1_215 - @__cmp_op2_216;
                ctx.N = (int)@__cmp_res_217 < 0;
                ctx.V = (int)((@__cmp_op1_215 ^ @__cmp_op2_216) & (@__cmp_op1_215 ^ @__cmp_res_217)) < 0;
            }
            // BGE 0x206cfe0
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206cfe0, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFC0, 1, true);
                // MOV r2, #0
                ctx.R2 = 0;
            }
            // A down step needs a nonzero first slot at entry +0xEC. Otherwise nothing changes
            // except the request clearing at loc_206d062.
            loc_206cfe0: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFE0, 4, true);
            // ADD r0, #0xec
            ctx.R0 = (ctx.R0 + 0xec);
            // LDR r0, [r0]
            ctx.R0 = Loads.Word((ctx.R0));
            // CMP r0, #0
            {
                var @__cmp_op1_218 = ctx.R0;
                ctx.Z = @__cmp_op1_218 == 0u;
            }
            // BEQ 0x206d062
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d062, true);
                goto loc_206d062;
            }
            // Order matters here. The current entry at +0x5E8 is read before it is overwritten at
            // the end of this block. The new slot array, count and middle index all come from the
            // old entry, and only then does the middle slot become the current entry. The level at
            // +0x5F8 goes up by one.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206CFE0, 12, true) + CPUTiming.FetchCycles(0x0206D000, 11, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206D0B0);
            // LDR r0, =0x5F8
            ctx.R0 = 1528;
            // LDR r1, [r4, r0]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R0));
            // MOV r3, r0
            ctx.R3 = ctx.R0;
            // ADD r1, #1
            ctx.R1 = (ctx.R1 + 1);
            // STR r1, [r4, r0]
            Memory.Write32((ctx.R4 + ctx.R0), ctx.R1);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // SUB r1, #0x10
            ctx.R1 = (ctx.R1 - 16);
            // LDR r5, [r4, r1]
            ctx.R5 = Loads.Word((ctx.R4 + ctx.R1));
            // SUB r3, #0x14
            ctx.R3 = (ctx.R3 - 20);
            // MOV r1, r5
            ctx.R1 = ctx.R5;
            // ADD r1, #0xec
            ctx.R1 = (ctx.R1 + 0xec);
            // STR r1, [r4, r3]
            Memory.Write32((ctx.R4 + ctx.R3), ctx.R1);
            // ADD r5, #0xe8
            ctx.R5 = (ctx.R5 + 0xe8);
            // MOV r3, r0
            ctx.R3 = ctx.R0;
            // LDRH r5, [r5]
            ctx.R5 = Loads.Halfword((ctx.R5));
            // SUB r3, #0xc
            ctx.R3 = (ctx.R3 - 12);
            // STRH r5, [r4, r3]
            Memory.Write16((ctx.R4 + ctx.R3), (ushort)ctx.R5);
            // ADD r3, r0, #4
            ctx.R3 = (ctx.R0 + 4);
            // STR r2, [r4, r3]
            Memory.Write32((ctx.R4 + ctx.R3), ctx.R2);
            // LSL r2, r2, #2
            ctx.R2 = ctx.R2 << 2;
            // LDR r1, [r1, r2]
            ctx.R1 = Loads.Word((ctx.R1 + ctx.R2));
            // SUB r0, #0x10
            ctx.R0 = (ctx.R0 - 16);
            // STR r1, [r4, r0]
            Memory.Write32((ctx.R4 + ctx.R0), ctx.R1);
            loc_206d016: ;
            // Every stepping path that changes the current entry passes through here, so
            // FUN_0206B8C4 always receives the object in R0. On the backward, down and up paths R0
            // is still the entry value of R4, because those paths never write R0.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D000, 2, true);
            // ADD r0, r4, #0
            {
                var @__add_lhs_224 = ctx.R4;
                var @__add_rhs_225 = 0u;
                var @__add_res_226 = @__add_lhs_224 + @__add_rhs_225;
                ctx.N = (int)@__add_res_226 < 0;
                ctx.Z = @__add_res_226 == 0;
                ctx.C = @__add_res_226 < @__add_lhs_224;
                ctx.V = (int)((@__add_lhs_224 ^ @__add_res_226) & (@__add_rhs_225 ^ @__add_res_226)) < 0;
                ctx.R0 = @__add_res_226;
            }
            // B 0x206d05e
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206d05e, true);
            goto loc_206d05e;
            // R2 still holds the request block pointer loaded from +0x08. The field at +0x1C is a
            // signed step within the current slot array: negative moves down one slot, positive
            // moves up one slot.
            loc_206d01a: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D000, 3, true);
            // LDR r1, [r2, #0x1c]
            ctx.R1 = Loads.Word((ctx.R2 + 0x1c));
            // CMP r1, #0
            {
                var @__cmp_op1_197 = ctx.R1;
                var @__cmp_op2_198 = 0u;
                var @__cmp_res_199 = @__cmp_op1_197 - @__cmp_op2_198;
                ctx.N = (int)@__cmp_res_199 < 0;
                ctx.Z = @__cmp_res_199 == 0;
                ctx.V = (int)((@__cmp_op1_197 ^ @__cmp_op2_198) & (@__cmp_op1_197 ^ @__cmp_res_199)) < 0;
            }
            // BEQ 0x206d062
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d062, true);
                goto loc_206d062;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D020, 1, true);
            // BGE 0x206d03e
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d03e, true);
            } else {
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D020, 4, true);
                // Moves down one slot. An index of zero at +0x5FC stops the move. Otherwise the
                // decremented index is stored and slot[index] of the array at +0x5E4 becomes the
                // current entry.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206D0B4);
                // LDR r2, =0x5FC
                ctx.R2 = 1532;
                // LDR r1, [r4, r2]
                ctx.R1 = Loads.Word((ctx.R4 + ctx.R2));
                // CMP r1, #0
                {
                    var @__cmp_op1_203 = ctx.R1;
                    ctx.Z = @__cmp_op1_203 == 0u;
                }
                // BEQ 0x206d062
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x206d062, true);
                    goto loc_206d062;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D020, 10, true);
                // SUB r5, r1, #1
                ctx.R5 = (ctx.R1 - 1);
                // MOV r1, r2
                ctx.R1 = ctx.R2;
                // STR r5, [r4, r2]
                Memory.Write32((ctx.R4 + ctx.R2), ctx.R5);
                // SUB r1, #0x18
                ctx.R1 = (ctx.R1 - 24);
                // LDR r3, [r4, r1]
                ctx.R3 = Loads.Word((ctx.R4 + ctx.R1));
                // LSL r1, r5, #2
                ctx.R1 = ctx.R5 << 2;
                // LDR r1, [r3, r1]
                ctx.R1 = Loads.Word((ctx.R3 + ctx.R1));
                // SUB r2, #0x14
                {
                    var @__sub_lhs_200 = ctx.R2;
                    var @__sub_rhs_201 = 20u;
                    var @__sub_res_202 = @__sub_lhs_200 - @__sub_rhs_201;
                    ctx.N = (int)@__sub_res_202 < 0;
                    ctx.Z = @__sub_res_202 == 0;
                    ctx.C = @__sub_lhs_200 >= @__sub_rhs_201;
                    ctx.V = (int)((@__sub_lhs_200 ^ @__sub_rhs_201) & (@__sub_lhs_200 ^ @__sub_res_202)) < 0;
                    ctx.R2 = @__sub_res_202;
                }
                // STR r1, [r4, r2]
                Memory.Write32((ctx.R4 + ctx.R2), ctx.R1);
                // B 0x206d05e
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d05e, true);
                goto loc_206d05e;
            }
            // Moves up one slot only while index + 1 is below the halfword count at +0x5EC (signed
            // compare). For example, index 2 with count 3 is refused.
            loc_206d03e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D020, 1, true) + CPUTiming.FetchCycles(0x0206D040, 7, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206D0B4);
            // LDR r3, =0x5FC
            ctx.R3 = 1532;
            // MOV r2, r3
            ctx.R2 = ctx.R3;
            // SUB r2, #0x10
            ctx.R2 = (ctx.R2 - 16);
            // LDR r1, [r4, r3]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R3));
            // LDRH r2, [r4, r2]
            ctx.R2 = Loads.Halfword((ctx.R4 + ctx.R2));
            // ADD r1, #1
            ctx.R1 = (ctx.R1 + 1);
            // CMP r1, r2
            {
                var @__cmp_op1_206 = ctx.R1;
                var @__cmp_op2_207 = ctx.R2;
                var @__cmp_res_208 = @__cmp_op1_206 - @__cmp_op2_207;
                ctx.N = (int)@__cmp_res_208 < 0;
                ctx.V = (int)((@__cmp_op1_206 ^ @__cmp_op2_207) & (@__cmp_op1_206 ^ @__cmp_res_208)) < 0;
            }
            // BGE 0x206d062
            if (ctx.N == ctx.V) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x206d062, true);
                goto loc_206d062;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D040, 8, true);
            // MOV r2, r3
            ctx.R2 = ctx.R3;
            // STR r1, [r4, r3]
            Memory.Write32((ctx.R4 + ctx.R3), ctx.R1);
            // SUB r2, #0x18
            ctx.R2 = (ctx.R2 - 24);
            // LDR r2, [r4, r2]
            ctx.R2 = Loads.Word((ctx.R4 + ctx.R2));
            // LSL r1, r1, #2
            ctx.R1 = ctx.R1 << 2;
            // LDR r1, [r2, r1]
            ctx.R1 = Loads.Word((ctx.R2 + ctx.R1));
            // SUB r3, #0x14
            {
                var @__sub_lhs_221 = ctx.R3;
                var @__sub_rhs_222 = 20u;
                var @__sub_res_223 = @__sub_lhs_221 - @__sub_rhs_222;
                ctx.N = (int)@__sub_res_223 < 0;
                ctx.Z = @__sub_res_223 == 0;
                ctx.C = @__sub_lhs_221 >= @__sub_rhs_222;
                ctx.V = (int)((@__sub_lhs_221 ^ @__sub_rhs_222) & (@__sub_lhs_221 ^ @__sub_res_223)) < 0;
                ctx.R3 = @__sub_res_223;
            }
            // STR r1, [r4, r3]
            Memory.Write32((ctx.R4 + ctx.R3), ctx.R1);
            loc_206d05e: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D040, 1, true) + CPUTiming.FetchCycles(0x0206D060, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x206b8c4, true);
            // BL 0x206b8c4
            ctx.R14 = 0x206d063u;
            Recomp.PushActiveCall(0x206d062);
            FUN_0206B8C4(ctx);
            Recomp.PopActiveCall();
            // The same unwinding rule as the first call, resuming at 0x206d062.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x206d062)) return;
            // All paths through loc_206cf50 end here, including the early outs, so both step
            // requests at +0x18 and +0x1C are cleared whether or not a step was taken. Each
            // request is therefore applied at most once. The +0x18 store copies the +0x1C field
            // that was just zeroed.
            loc_206d062: ;
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0206D060, 15, true) + CPUTiming.FetchCycles(0x0206D080, 16, true) + CPUTiming.FetchCycles(0x0206D0A0, 2, true);
            // LDR r0, [r4, #8]
            ctx.R0 = Loads.Word((ctx.R4 + 8));
            // MOV r1, #0
            ctx.R1 = 0;
            // STR r1, [r0, #0x1c]
            Memory.Write32((ctx.R0 + 0x1c), ctx.R1);
            // LDR r1, [r4, #8]
            ctx.R1 = Loads.Word((ctx.R4 + 8));
            // LDR r0, [r1, #0x1c]
            ctx.R0 = Loads.Word((ctx.R1 + 0x1c));
            // STR r0, [r1, #0x18]
            Memory.Write32((ctx.R1 + 0x18), ctx.R0);
            // The two words are derived from fixed constants minus two stored terms each. For
            // example, with +0x60C = 0x10000 and +0x614 = 0x8000, +0x600 becomes 0x80000 - 0x18000
            // = 0x68000. Subtraction wraps as unsigned 32-bit.
            Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0206D0B8);
            // LDR r0, =0x60C
            ctx.R0 = 1548;
            // MOV r1, #2
            ctx.R1 = 2;
            // LDR r2, [r4, r0]
            ctx.R2 = Loads.Word((ctx.R4 + ctx.R0));
            // LSL r1, r1, #0x12
            ctx.R1 = ctx.R1 << 18;
            // SUB r2, r1, r2
            ctx.R2 = (ctx.R1 - ctx.R2);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // ADD r1, #8
            ctx.R1 = (ctx.R1 + 8);
            // LDR r1, [r4, r1]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R1));
            // SUB r2, r2, r1
            ctx.R2 = (ctx.R2 - ctx.R1);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // SUB r1, #0xc
            ctx.R1 = (ctx.R1 - 12);
            // STR r2, [r4, r1]
            Memory.Write32((ctx.R4 + ctx.R1), ctx.R2);
            // ADD r1, r0, #4
            ctx.R1 = (ctx.R0 + 4);
            // LDR r2, [r4, r1]
            ctx.R2 = Loads.Word((ctx.R4 + ctx.R1));
            // MOV r1, #6
            ctx.R1 = 6;
            // LSL r1, r1, #0x10
            ctx.R1 = ctx.R1 << 16;
            // SUB r2, r1, r2
            ctx.R2 = (ctx.R1 - ctx.R2);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // ADD r1, #0xc
            ctx.R1 = (ctx.R1 + 12);
            // LDR r1, [r4, r1]
            ctx.R1 = Loads.Word((ctx.R4 + ctx.R1));
            // SUB r2, r2, r1
            ctx.R2 = (ctx.R2 - ctx.R1);
            // MOV r1, r0
            ctx.R1 = ctx.R0;
            // SUB r1, #8
            ctx.R1 = (ctx.R1 - 8);
            // STR r2, [r4, r1]
            Memory.Write32((ctx.R4 + ctx.R1), ctx.R2);
            // LDR r1, [r4, #0x14]
            ctx.R1 = Loads.Word((ctx.R4 + 0x14));
            // SUB r0, #4
            {
                var @__sub_lhs_266 = ctx.R0;
                var @__sub_rhs_267 = 4u;
                var @__sub_res_268 = @__sub_lhs_266 - @__sub_rhs_267;
                ctx.N = (int)@__sub_res_268 < 0;
                ctx.Z = @__sub_res_268 == 0;
                ctx.C = @__sub_lhs_266 >= @__sub_rhs_267;
                ctx.V = (int)((@__sub_lhs_266 ^ @__sub_rhs_267) & (@__sub_lhs_266 ^ @__sub_res_268)) < 0;
                ctx.R0 = @__sub_res_268;
            }
            // STR r1, [r4, r0]
            Memory.Write32((ctx.R4 + ctx.R0), ctx.R1);
            loc_206d0a4: ;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0206D0A0, 1, true);
            // POP {r3-r5,pc}
            var __pop_269 = ctx.R13;
            var __pop_270 = __pop_269;
            ctx.R3 = Memory.Read32(__pop_270);
            ctx.R4 = Memory.Read32((__pop_270 + 4u));
            ctx.R5 = Memory.Read32((__pop_270 + 8u));
            var __ldm_target_271 = Memory.Read32((__pop_270 + 12u));
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__pop_270, 4, false);
            ctx.R13 = __pop_269 + 0x10;
            Scheduler.Cycles += CPUTiming.JumpCycles(__ldm_target_271, (__ldm_target_271 & 1u) != 0u);
            if ((__ldm_target_271 & ~1u) != __return_addr) {
                switch (__ldm_target_271 & ~1u) {
                    case 0x206cef8u: goto loc_206cef8;
                    case 0x206cefau: goto loc_206cefa;
                    case 0x206cf00u: goto loc_206cf00;
                    case 0x206cf34u: goto loc_206cf34;
                    case 0x206cf50u: goto loc_206cf50;
                    case 0x206cf9au: goto loc_206cf9a;
                    case 0x206cfb4u: goto loc_206cfb4;
                    case 0x206cfb6u: goto loc_206cfb6;
                    case 0x206cfd2u: goto loc_206cfd2;
                    case 0x206cfd4u: goto loc_206cfd4;
                    case 0x206cfe0u: goto loc_206cfe0;
                    case 0x206d016u: goto loc_206d016;
                    case 0x206d01au: goto loc_206d01a;
                    case 0x206d03eu: goto loc_206d03e;
                    case 0x206d05eu: goto loc_206d05e;
                    case 0x206d062u: goto loc_206d062;
                    case 0x206d0a4u: goto loc_206d0a4;
                }
                if (((__ldm_target_271 & ~1u) - 0x206ced2u) < 0x1eau) throw Recomp.JumpError("FUN_0206CED0", 0x206d0a4u, __ldm_target_271);
                var __jump_target_272 = ctx.R14;
                Recomp.IndirectJump(ctx, __ldm_target_271);
                Recomp.TailJump(ctx, __jump_target_272, __return_addr);
            }
            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((__ldm_target_271 & 1u) << 5), 0xffu);
        }
    }
}
