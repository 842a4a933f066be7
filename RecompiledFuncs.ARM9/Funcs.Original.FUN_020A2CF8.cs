/*
 * Runs the Thumb routine at 0x020A2CF8 against a RecompContext: R0 holds a pointer to a structure,
 * and R0 comes back as 1 or 0. The result depends on the halfword at offset 120, bit 5 of the word
 * at offset 104, and one byte taken from a table at 35282676u, indexed by the byte at offset 109
 * with a 176-byte stride. Each step updates registers, flags, memory and Scheduler.Cycles, and
 * HandleEvents runs once Cycles reaches Scheduler.NextEvent. Every exit pops the R4 and return
 * address pushed at entry. A popped address other than the caller's is either routed to a label
 * here, rejected, or followed as an indirect jump.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;
using static LibRecomp.ARM9.Recomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs {
        /// <summary>
        /// Address: <c>0x020A2CF8</c>
        /// </summary>
        public static partial class Original {
            /// <summary>
            /// Result: 1 if the halfword at R0+120 is not 0xFFFF. Otherwise, with bit 5 of R0+104
            /// set, the result is 1 only when the table byte for index (byte@109 - 4) is nonzero.
            /// With the bit clear, the result is 1 only when the table byte for index byte@109 is
            /// zero.
            /// </summary>
            public static void FUN_020A2CF8(RecompContext ctx) {
                const uint ptr = 34221304u;
                NoteEntry(ptr);
                const uint thumbBit = 1u;
                // Bit 0 of LR carries the Thumb state, so it is masked off before being compared
                // with the popped return targets below.
                uint retAddr = ctx.R14 & ~thumbBit;
                // When resuming mid-routine, execution jumps straight to the matching label and
                // skips the prologue, so the stack frame must already exist.
                if (HasPendingResume) {
                    if (TakePendingResume(34221322u)) goto pc_020A2D0A;
                    if (TakePendingResume(34221324u)) goto pc_020A2D0C;
                    if (TakePendingResume(34221332u)) goto pc_020A2D14;
                    if (TakePendingResume(34221346u)) goto pc_020A2D22;
                    if (TakePendingResume(34221348u)) goto pc_020A2D24;
                    if (TakePendingResume(34221378u)) goto pc_020A2D42;
                    if (TakePendingResume(34221404u)) goto pc_020A2D5C;
                }
                // Entry timing is charged before anything else, so pending scheduler events are
                // handled before the prologue touches the stack.
                Scheduler.Cycles += CPUTiming.FetchCycles(34221280u, 4, true) + CPUTiming.FetchCycles(34221312u, 3, true); NoteBlock(ctx, ptr); if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, ptr); // 020A2CF8: PUSH {R4,LR}
                uint sp_020A2CFA = ctx.R13;
                uint addr_020A2CFA = sp_020A2CFA - 8;
                // R4 goes at the lower address and LR at +4, which is the layout every exit block
                // reads back.
                Memory.Write32(addr_020A2CFA, ctx.R4);
                Memory.Write32(addr_020A2CFA + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020A2CFA, count: 2, true);
                ctx.R13 = sp_020A2CFA - 8;
                ctx.R1 = ctx.R0;
                ctx.R1 = ctx.R1 + 120;
                // R1 temporarily holds R0+120 as the address, then is reused as the boolean below.
                ctx.R2 = Loads.Halfword(ctx.R1);
                Scheduler.Cycles += (CPUTiming.ReadWordCycles(34221408u));
                ctx.R1 = 65535;
                // A zero difference means the halfword equals 0xFFFF, which leaves R1 = 1; any
                // other value gives R1 = 0.
                uint result_020A2D04 = (uint)(ctx.R2 - ctx.R1);
                ctx.Z = result_020A2D04 == 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34221322u, true); goto pc_020A2D0A; } else { Scheduler.Cycles += CPUTiming.FetchCycles(34221312u, 2, true); }
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34221324u, true);
                goto pc_020A2D0C;
            pc_020A2D0A:
                Scheduler.Cycles += CPUTiming.FetchCycles(34221312u, 1, true); ctx.R1 = 0;
            pc_020A2D0C:
                Scheduler.Cycles += CPUTiming.FetchCycles(34221312u, 2, true);
                uint result_020A2D0A = (uint)(ctx.R1 - 0u);
                ctx.Z = result_020A2D0A == 0; ctx.C = ctx.R1 >= 0u; ctx.V = ((int)((ctx.R1 ^ 0u) & (ctx.R1 ^ result_020A2D0A)) < 0);
                // R1 = 0 here means the halfword was not 0xFFFF, so the routine returns 1 without
                // looking at the flag word or the table.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34221332u, true); goto pc_020A2D14; } else { Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34221312u, 2, true); }
                ctx.R0 = 1;
                // N and Z mirror a flag-setting move of the return value, so a caller that tests
                // flags sees the same result as R0.
                ctx.N = ((int)ctx.R0 < 0); ctx.Z = ctx.R0 == 0;
                {
                    uint sp_020A2D12 = ctx.R13;
                    uint addr_020A2D12 = sp_020A2D12;
                    // The frame is unwound before the target is checked, so SP is already restored
                    // on every exit path, including the indirect jump.
                    ctx.R4 = Memory.Read32(addr_020A2D12);
                    uint target_020A2D12 = Memory.Read32(addr_020A2D12 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020A2D12, count: 2, false);
                    ctx.R13 = sp_020A2D12 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_020A2D12, (target_020A2D12 & 1u) != 0);
                    // The normal return path, where the popped address matches the caller's LR,
                    // skips all redirection.
                    if ((target_020A2D12 & ~1u) != retAddr) {
                        switch (target_020A2D12 & ~1u) {
                            case 34221322u: goto pc_020A2D0A;
                            case 34221324u: goto pc_020A2D0C;
                            case 34221332u: goto pc_020A2D14;
                            case 34221346u: goto pc_020A2D22;
                            case 34221348u: goto pc_020A2D24;
                            case 34221378u: goto pc_020A2D42;
                            case 34221404u: goto pc_020A2D5C;
                        }
                        // Unsigned subtraction folds both bounds into one test: addresses below
                        // 0x020A2CFA wrap to huge values. A target inside the routine's 110 bytes
                        // with no label therefore throws.
                        if (((target_020A2D12 & ~1u) - 34221306u) < 110u)
                            throw JumpError("FUN_020A2CF8", 34221330u, target_020A2D12);
                        uint lr_020A2D12 = ctx.R14;
                        // The LR captured before the jump lets TailJump continue toward this
                        // routine's caller afterwards.
                        IndirectJump(ctx, target_020A2D12);
                        TailJump(ctx, lr_020A2D12, retAddr);
                    }
                    // Only the T bit (0x20) of CPSR changes, and it is set from bit 0 of the entry
                    // LR.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            pc_020A2D14:
                Scheduler.Cycles += CPUTiming.FetchCycles(34221312u, 5, true);
                ctx.R1 = Loads.Word(ctx.R0 + 104);
                // Shifting left 26 and then right 31 isolates bit 5; for example 0x20 becomes
                // 0x80000000 and then 1.
                ctx.R1 = ctx.R1 << 26;
                ctx.R1 = ctx.R1 >> 31;
                uint result_020A2D16 = (uint)(ctx.R1 - 1u);
                ctx.Z = result_020A2D16 == 0;
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34221346u, true); goto pc_020A2D22; } else { Scheduler.Cycles += CPUTiming.FetchCycles(34221312u, 1, true) + CPUTiming.FetchCycles(34221344u, 1, true); }
                ctx.R1 = 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(34221348u, true);
                goto pc_020A2D24;
            pc_020A2D22:
                Scheduler.Cycles += CPUTiming.FetchCycles(34221344u, 1, true); ctx.R1 = 0;
            pc_020A2D24:
                Scheduler.Cycles += CPUTiming.FetchCycles(34221344u, 2, true);
                // R1 = 0 means bit 5 is clear, and execution goes to the second lookup at
                // pc_020A2D42 with R1 still 0.
                ctx.Z = ctx.R1 == 0;
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34221378u, true); goto pc_020A2D42; } else { Scheduler.Cycles += CPUTiming.FetchCycles(34221344u, 11, true); }
                ctx.R2 = ctx.R0;
                ctx.R2 = ctx.R2 + 109;
                ctx.R2 = Memory.Read8(ctx.R2);
                // The index is the byte minus 4 in unsigned arithmetic. A byte of 3 gives
                // 0xFFFFFFFF, and times 176 that wraps to an offset of base - 176.
                ctx.R3 = ctx.R2 - 4;
                ctx.R2 = 176;
                ctx.R4 = ctx.R3;
                uint product_020A2D28 = ctx.R2 * ctx.R4;
                ctx.R4 = product_020A2D28;
                Scheduler.Cycles += (CPUTiming.ReadWordCycles(34221412u));
                ctx.R2 = 35282676u;
                // The byte at the table base plus 176 * index is the only table field this routine
                // reads.
                ctx.R2 = Memory.Read8(ctx.R2 + ctx.R4);
                uint result_020A2D30 = (uint)(ctx.R2 - 0u);
                ctx.Z = result_020A2D30 == 0; ctx.C = ctx.R2 >= 0u; ctx.V = ((int)((ctx.R2 ^ 0u) & (ctx.R2 ^ result_020A2D30)) < 0);
                // A zero byte sends control to pc_020A2D42 with R1 still 1, and that label then
                // returns 0. A nonzero byte returns 1 from here.
                if (ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34221378u, true); goto pc_020A2D42; } else { Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34221344u, 1, true) + CPUTiming.FetchCycles(34221376u, 1, true); }
                ctx.R0 = 1;
                ctx.N = ((int)ctx.R0 < 0); ctx.Z = ctx.R0 == 0;
                {
                    uint sp_020A2D40 = ctx.R13;
                    uint addr_020A2D40 = sp_020A2D40;
                    ctx.R4 = Memory.Read32(addr_020A2D40);
                    uint target_020A2D40 = Memory.Read32(addr_020A2D40 + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020A2D40, count: 2, false);
                    ctx.R13 = sp_020A2D40 + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_020A2D40, (target_020A2D40 & 1u) != 0);
                    if ((target_020A2D40 & ~1u) != retAddr) {
                        switch (target_020A2D40 & ~1u) {
                            case 34221322u: goto pc_020A2D0A;
                            case 34221324u: goto pc_020A2D0C;
                            case 34221332u: goto pc_020A2D14;
                            case 34221346u: goto pc_020A2D22;
                            case 34221348u: goto pc_020A2D24;
                            case 34221378u: goto pc_020A2D42;
                            case 34221404u: goto pc_020A2D5C;
                        }
                        if (((target_020A2D40 & ~1u) - 34221306u) < 110u)
                            throw JumpError("FUN_020A2CF8", 34221376u, target_020A2D40);
                        uint lr_020A2D40 = ctx.R14;
                        IndirectJump(ctx, target_020A2D40);
                        TailJump(ctx, lr_020A2D40, retAddr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            pc_020A2D42:
                Scheduler.Cycles += CPUTiming.FetchCycles(34221376u, 2, true);
                // R1 records which path arrived: 1 means the bit-5 lookup found zero, so the
                // result is 0; 0 means bit 5 was clear and the second lookup is still needed.
                uint result_020A2D38 = (uint)(ctx.R1 - 0u);
                ctx.Z = result_020A2D38 == 0; ctx.C = ctx.R1 >= 0u; ctx.V = ((int)((ctx.R1 ^ 0u) & (ctx.R1 ^ result_020A2D38)) < 0);
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34221404u, true); goto pc_020A2D5C; } else { Scheduler.Cycles += CPUTiming.FetchCycles(34221376u, 9, true); }
                // R0 is overwritten here, so the structure pointer is gone after this point; only
                // the table byte decides the result.
                ctx.R0 = ctx.R0 + 109;
                ctx.R1 = Memory.Read8(ctx.R0);
                ctx.R0 = 176;
                ctx.R2 = ctx.R1;
                // Here the index is the raw byte with no offset. For example, byte 2 reads the
                // table at base + 352.
                uint product_020A2D4E = ctx.R0 * ctx.R2;
                ctx.R2 = product_020A2D4E;
                Scheduler.Cycles += (CPUTiming.ReadWordCycles(34221412u));
                ctx.R0 = 35282676u;
                ctx.R0 = Memory.Read8(ctx.R0 + ctx.R2);
                uint result_020A2D56 = (uint)(ctx.R0 - 0u);
                ctx.Z = result_020A2D56 == 0; ctx.C = ctx.R0 >= 0u; ctx.V = ((int)((ctx.R0 ^ 0u) & (ctx.R0 ^ result_020A2D56)) < 0);
                // Note the inverted sense compared with the bit-5 path: a nonzero table byte
                // returns 0 and a zero byte returns 1.
                if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(34221404u, true); goto pc_020A2D5C; } else { Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34221376u, 2, true); }
                ctx.R0 = 1;
                ctx.N = ((int)ctx.R0 < 0); ctx.Z = ctx.R0 == 0;
                {
                    uint sp_020A2D5A = ctx.R13;
                    uint addr_020A2D5A = sp_020A2D5A;
                    ctx.R4 = Memory.Read32(addr_020A2D5A);
                    uint target_020A2D5A = Memory.Read32(addr_020A2D5A + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020A2D5A, count: 2, false);
                    ctx.R13 = sp_020A2D5A + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_020A2D5A, (target_020A2D5A & 1u) != 0);
                    if ((target_020A2D5A & ~1u) != retAddr) {
                        switch (target_020A2D5A & ~1u) {
                            case 34221322u: goto pc_020A2D0A;
                            case 34221324u: goto pc_020A2D0C;
                            case 34221332u: goto pc_020A2D14;
                            case 34221346u: goto pc_020A2D22;
                            case 34221348u: goto pc_020A2D24;
                            case 34221378u: goto pc_020A2D42;
                            case 34221404u: goto pc_020A2D5C;
                        }
                        if (((target_020A2D5A & ~1u) - 34221306u) < 110u)
                            throw JumpError("FUN_020A2CF8", 34221402u, target_020A2D5A);
                        uint lr_020A2D5A = ctx.R14;
                        IndirectJump(ctx, target_020A2D5A);
                        TailJump(ctx, lr_020A2D5A, retAddr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                    return;
                }
            pc_020A2D5C:
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34221376u, 2, true); ctx.R0 = 0;
                ctx.N = ((int)ctx.R0 < 0); ctx.Z = ctx.R0 == 0;
                {
                    uint sp_020A2D5E = ctx.R13;
                    uint addr_020A2D5E = sp_020A2D5E;
                    ctx.R4 = Memory.Read32(addr_020A2D5E);
                    uint target_020A2D5E = Memory.Read32(addr_020A2D5E + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_020A2D5E, count: 2, false);
                    ctx.R13 = sp_020A2D5E + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target_020A2D5E, (target_020A2D5E & 1u) != 0);
                    if ((target_020A2D5E & ~1u) != retAddr) {
                        switch (target_020A2D5E & ~1u) {
                            case 34221322u: goto pc_020A2D0A;
                            case 34221324u: goto pc_020A2D0C;
                            case 34221332u: goto pc_020A2D14;
                            case 34221346u: goto pc_020A2D22;
                            case 34221348u: goto pc_020A2D24;
                            case 34221378u: goto pc_020A2D42;
                            case 34221404u: goto pc_020A2D5C;
                        }
                        if (((target_020A2D5E & ~1u) - 34221306u) < 110u)
                            throw JumpError("FUN_020A2CF8", 34221406u, target_020A2D5E);
                        uint lr_020A2D5E = ctx.R14;
                        IndirectJump(ctx, target_020A2D5E);
                        TailJump(ctx, lr_020A2D5E, retAddr);
                    }
                    // This is the last block, so it falls off the end of the method instead of
                    // using an explicit return.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
