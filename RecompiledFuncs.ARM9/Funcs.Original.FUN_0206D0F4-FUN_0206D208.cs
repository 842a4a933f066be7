/*
 * Emulates two guest ARM9 Thumb routines over a shared RecompContext. Scheduler.Cycles is advanced
 * for every block, memory access and branch so that timed events fire at the right point.
 * FUN_0206D0F4 takes an object in R0 and compares fields of the structure pointed to by its word
 * at +8 with copies kept between offsets 1484 and 1508 of the object. When any copy differs, it
 * refreshes two halfword flags, recomputes a value through FUN_020182C8, FUN_02018F44 or
 * FUN_02019174, and FUN_020189D8, rewrites the copies, and passes the sub-object at +36 to
 * FUN_0202B670. FUN_0206D208 passes that same +36 sub-object to FUN_0202C4E8, clears the first
 * word of the +8 structure and returns the object. Both methods can be re-entered partway through
 * through pending resume addresses, and each ends by popping a saved return address that decides
 * where control goes next.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// R0 is the object on entry. It is moved to R4 and stays there for the whole body,
            /// because R0 to R3 are reused as scratch registers and call arguments.
            /// </summary>
            public static void FUN_0206D0F4(RecompContext ctx)
            {
                Recomp.NoteEntry(34001140u);
                // Bit 0 of LR marks a Thumb return and is masked off, so the comparison with the
                // popped PC in the epilogue matches in either state.
                uint return_pc = ctx.R14 & ~1u;
                // Each resume address is a point just after a branch or call in this body. Taking
                // the matching one jumps straight to its label and skips the prologue, so R4, SP
                // and the pushed frame are used exactly as the context holds them.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34001170u))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34001216u))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34001226u))
                    {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34001228u))
                    {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34001236u))
                    {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(34001258u))
                    {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(34001260u))
                    {
                        goto L6;
                    }
                    if (Recomp.TakePendingResume(34001268u))
                    {
                        goto L7;
                    }
                    if (Recomp.TakePendingResume(34001302u))
                    {
                        goto L8;
                    }
                    if (Recomp.TakePendingResume(34001312u))
                    {
                        goto L9;
                    }
                    if (Recomp.TakePendingResume(34001314u))
                    {
                        goto L10;
                    }
                    if (Recomp.TakePendingResume(34001320u))
                    {
                        goto L11;
                    }
                    if (Recomp.TakePendingResume(34001328u))
                    {
                        goto L12;
                    }
                    if (Recomp.TakePendingResume(34001332u))
                    {
                        goto L13;
                    }
                    if (Recomp.TakePendingResume(34001334u))
                    {
                        goto L14;
                    }
                    if (Recomp.TakePendingResume(34001336u))
                    {
                        goto L15;
                    }
                    if (Recomp.TakePendingResume(34001402u))
                    {
                        goto L16;
                    }
                }
                // Charges the fetch cost of the first block before it runs. The instruction count
                // is split across base addresses 32 bytes apart.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001120u, 6, true) + CPUTiming.FetchCycles(34001152u, 2, true);
                Recomp.NoteBlock(ctx, 34001140u);
                // Pending scheduler events are serviced at entry, before the push, once the cycle
                // counter has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34001140u);
                }
                // Emulates PUSH {R2, R3, R4, LR}. Four words are stored upward from SP-16 and then
                // SP is lowered, and the epilogue reads them back in the same order.
                uint bp_r13 = ctx.R13;
                uint addr_0 = bp_r13 - 0x10u;
                Memory.Write32(addr_0, ctx.R2);
                Memory.Write32(addr_0 + 4u, ctx.R3);
                Memory.Write32(addr_0 + 8u, ctx.R4);
                Memory.Write32(addr_0 + 12u, ctx.R14);
                // Credits back part of the cost of the four consecutive stores charged above.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 4, true);
                ctx.R13 = bp_r13 - 0x10u;
                // From here R4 is the object and R3 is the structure it points to at +8.
                ctx.R4 = ctx.R0;
                ctx.R3 = Loads.Word(ctx.R4 + 0x8u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34001404u);
                ctx.R0 = 1496u;
                ctx.R2 = Loads.Word(ctx.R3 + 0x24u);
                ctx.R1 = Loads.Word(ctx.R4 + ctx.R0);
                uint sub_cmp_lhs = ctx.R1;
                uint sub_cmp_rhs = ctx.R2;
                uint sub_cmp_val = sub_cmp_lhs - sub_cmp_rhs;
                ctx.Z = sub_cmp_val == 0u;
                // If the cached word at object+1496 already equals the structure's word at +0x24,
                // nothing in this first step is written.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001170u, true);
                }
                else
                {
                    // On a mismatch, the cache is refreshed only while the structure's word at +8
                    // is below 7 as a signed value.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001152u, 3, true);
                    ctx.R1 = Loads.Word(ctx.R3 + 0x8u);
                    uint cmp_lhs_162 = ctx.R1;
                    uint cmp_rhs_159 = 7u;
                    uint cmp_res_157 = cmp_lhs_162 - cmp_rhs_159;
                    ctx.N = (int)cmp_res_157 < 0;
                    ctx.V = (int)((cmp_lhs_162 ^ cmp_rhs_159) & (cmp_lhs_162 ^ cmp_res_157)) < 0;
                    // N == V is the signed greater-or-equal test. For example, 3 gives 3-7 = -4
                    // with N=1 and V=0, so the update runs, while 9 gives N=0 and V=0 and skips
                    // it.
                    if (ctx.N == ctx.V)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001170u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001152u, 4, true);
                        // Stores the new +0x24 value at object+1496 and its low 16 bits as a
                        // halfword at object+134.
                        Memory.Write32(ctx.R4 + ctx.R0, ctx.R2);
                        ctx.R0 = ctx.R4;
                        ctx.R0 = ctx.R0 + 134u;
                        Memory.Write16(ctx.R0, (ushort)ctx.R2);
                    }
                }
                L0:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001152u, 6, true);
                // R2 = 1492 is the base from which the other cache offsets are built. The cached
                // words at object+1492, +1504, +1500 and +1508 are compared in turn with the
                // structure's words at +0xC, +0x20, +0x28 and +0x2C.
                ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34001408u);
                ctx.R2 = 1492u;
                ctx.R1 = Loads.Word(ctx.R0 + 0xCu);
                ctx.R3 = Loads.Word(ctx.R4 + ctx.R2);
                uint sub_cmp_lhs_2 = ctx.R3;
                uint sub_cmp_rhs_2 = ctx.R1;
                uint sub_cmp_val_2 = sub_cmp_lhs_2 - sub_cmp_rhs_2;
                ctx.Z = sub_cmp_val_2 == 0u;
                // The first mismatch branches to L1 with R0 still holding the structure pointer,
                // and L1 relies on that.
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001216u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001152u, 1, true) + CPUTiming.FetchCycles(34001184u, 5, true);
                    ctx.R1 = ctx.R2;
                    ctx.R1 = ctx.R1 + 12u;
                    ctx.R3 = Loads.Word(ctx.R4 + ctx.R1);
                    ctx.R1 = Loads.Word(ctx.R0 + 0x20u);
                    uint sub_cmp_lhs_64 = ctx.R3;
                    uint sub_cmp_rhs_61 = ctx.R1;
                    uint sub_cmp_val_59 = sub_cmp_lhs_64 - sub_cmp_rhs_61;
                    ctx.Z = sub_cmp_val_59 == 0u;
                    if (!ctx.Z)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001216u, true);
                    }
                    else
                    {
                        NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001184u, 6, true);
                        ctx.R1 = ctx.R2;
                        ctx.R1 = ctx.R1 + 8u;
                        ctx.R3 = Loads.Word(ctx.R4 + ctx.R1);
                        ctx.R1 = Loads.Word(ctx.R0 + 0x28u);
                        uint sub_cmp_lhs_65 = ctx.R3;
                        uint sub_cmp_rhs_62 = ctx.R1;
                        uint sub_cmp_val_60 = sub_cmp_lhs_65 - sub_cmp_rhs_62;
                        ctx.Z = sub_cmp_val_60 == 0u;
                        if (!ctx.Z)
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001216u, true);
                        }
                        else
                        {
                            NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001184u, 5, true);
                            ctx.R2 = ctx.R2 + 16u;
                            ctx.R2 = Loads.Word(ctx.R4 + ctx.R2);
                            ctx.R1 = Loads.Word(ctx.R0 + 0x2Cu);
                            uint cmp_lhs_63 = ctx.R2;
                            uint cmp_rhs_60 = ctx.R1;
                            uint cmp_res_58 = cmp_lhs_63 - cmp_rhs_60;
                            ctx.N = (int)cmp_res_58 < 0;
                            ctx.Z = cmp_res_58 == 0u;
                            ctx.C = cmp_lhs_63 >= cmp_rhs_60;
                            ctx.V = (int)((cmp_lhs_63 ^ cmp_rhs_60) & (cmp_lhs_63 ^ cmp_res_58)) < 0;
                            // Only when all four pairs match does the routine skip the flags, the
                            // recomputation and the cache writes and go straight to the epilogue.
                            if (ctx.Z)
                            {
                                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001402u, true);
                                goto L16;
                            }
                        }
                    }
                }
                L1:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001216u, 3, true);
                // Reads the structure's +0x2C word and tests it as signed. A value above zero
                // yields 1 in R0, and zero or a negative value yields 0; for example 5 gives 1 and
                // -1 gives 0.
                ctx.R0 = Loads.Word(ctx.R0 + 0x2Cu);
                uint cmp_lhs_98 = ctx.R0;
                uint cmp_rhs_95 = 0u;
                uint cmp_res_93 = cmp_lhs_98 - cmp_rhs_95;
                ctx.N = (int)cmp_res_93 < 0;
                ctx.Z = cmp_res_93 == 0u;
                ctx.V = (int)((cmp_lhs_98 ^ cmp_rhs_95) & (cmp_lhs_98 ^ cmp_res_93)) < 0;
                // Z set, or N differing from V, is the signed less-or-equal test against zero.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001226u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001216u, 2, true);
                    ctx.R0 = 1u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001228u, true);
                    goto L3;
                }
                L2:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001216u, 1, true);
                ctx.R0 = 0u;
                L3:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001216u, 3, true);
                // Turns R0 into a strict 0 or 1 in R1, which L4 writes as the halfword at
                // object+188.
                ctx.R1 = 1u;
                uint cmp_lhs_196 = ctx.R0;
                ctx.Z = cmp_lhs_196 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001236u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001216u, 1, true);
                    ctx.R1 = 0u;
                }
                L4:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001216u, 6, true) + CPUTiming.FetchCycles(34001248u, 3, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 188u;
                Memory.Write16(ctx.R0, (ushort)ctx.R1);
                // Second flag: R1 becomes 1 only when the +0x2C word equals 0xFFFFFFFF, built here
                // as the complement of 0. The same 0 or 1 is written as the halfword at
                // object+190.
                ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
                ctx.R1 = Loads.Word(ctx.R0 + 0x2Cu);
                ctx.R0 = 0u;
                ctx.R0 = ~ctx.R0;
                uint sub_cmp_lhs_48 = ctx.R1;
                uint sub_cmp_rhs_45 = ctx.R0;
                uint sub_cmp_val_43 = sub_cmp_lhs_48 - sub_cmp_rhs_45;
                ctx.Z = sub_cmp_val_43 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001258u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001248u, 2, true);
                    ctx.R1 = 1u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001260u, true);
                    goto L6;
                }
                L5:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001248u, 1, true);
                ctx.R1 = 0u;
                L6:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001248u, 3, true);
                ctx.R2 = 1u;
                uint cmp_lhs_149 = ctx.R1;
                ctx.Z = cmp_lhs_149 == 0u;
                if (!ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001268u, true);
                }
                else
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001248u, 1, true);
                    ctx.R2 = 0u;
                }
                L7:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001248u, 5, true);
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 190u;
                Memory.Write16(ctx.R0, (ushort)ctx.R2);
                uint cmp_lhs_97 = ctx.R1;
                ctx.Z = cmp_lhs_97 == 0u;
                // R1 still holds that flag. When +0x2C is not 0xFFFFFFFF, the computation is
                // skipped and L14 supplies 0 as the value stored at object+1484.
                if (ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001334u, true);
                    goto L14;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001248u, 1, true) + CPUTiming.FetchCycles(34001280u, 8, true);
                // Follows the pointer stored at object+156 and reads its halfword at +18. Adding
                // the sign bit before the arithmetic shift rounds toward zero. A zero-extended
                // halfword never has bit 31 set, so the result is simply the value shifted right
                // by 1; for example 37 gives 18.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 156u;
                ctx.R0 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R0 + 18u);
                ctx.R0 = ctx.R1 >> 31;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = (uint)((int)ctx.R0 >> 1);
                uint cmp_lhs_99 = ctx.R0;
                uint cmp_rhs_96 = 0u;
                uint cmp_res_94 = cmp_lhs_99 - cmp_rhs_96;
                ctx.N = (int)cmp_res_94 < 0;
                ctx.Z = cmp_res_94 == 0u;
                ctx.V = (int)((cmp_lhs_99 ^ cmp_rhs_96) & (cmp_lhs_99 ^ cmp_res_94)) < 0;
                // A half of zero or less goes to L10. A positive half continues here. Both paths
                // shift the half left by 12 before calling FUN_020182C8, so 18 becomes 73728.
                if (ctx.Z || ctx.N != ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001314u, true);
                    goto L10;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001280u, 3, true);
                uint r = ctx.R0 << 12;
                ctx.N = (int)r < 0;
                ctx.Z = r == 0u;
                // Carry takes bit 20 of the operand, the last bit shifted out by a left shift of
                // 12.
                ctx.C = (ctx.R0 & 1048576u) != 0u;
                ctx.R0 = r;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                // LR is set to the next guest address with bit 0 set for Thumb, and PushActiveCall
                // records the same address without that bit. If an unwind is in progress and
                // cannot resume at this address, the routine returns at once and leaves its frame
                // on the guest stack.
                ctx.R14 = 34001303u;
                Recomp.PushActiveCall(34001302u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001302u))
                {
                    return;
                }
                L8:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001280u, 5, true);
                // The result of FUN_020182C8 moves into R1 as an argument to FUN_02018F44, and R0
                // becomes 63 shifted left by 24, which is 0x3F000000. The add of 0 only copies the
                // value and sets V.
                uint add_lhs_7768 = ctx.R0;
                uint add_rhs_7623 = 0u;
                uint add_res_7478 = add_lhs_7768 + add_rhs_7623;
                ctx.V = (int)((add_lhs_7768 ^ add_res_7478) & (add_rhs_7623 ^ add_res_7478)) < 0;
                ctx.R1 = add_res_7478;
                ctx.R0 = 63u;
                uint r_183 = ctx.R0 << 24;
                ctx.N = (int)r_183 < 0;
                ctx.Z = r_183 == 0u;
                ctx.C = (ctx.R0 & 256u) != 0u;
                ctx.R0 = r_183;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02018F44u, false);
                ctx.R14 = 34001313u;
                Recomp.PushActiveCall(34001312u);
                Funcs.FUN_02018F44(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001312u))
                {
                    return;
                }
                L9:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001312u, 1, true);
                // The positive path skips the L10 and L11 calls and joins at L12.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001328u, true);
                goto L12;
                L10:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001312u, 3, true);
                // The non-positive path makes the same shift and FUN_020182C8 call, but then calls
                // FUN_02019174 with R0 left as that call's result and R1 set to 0x3F000000.
                uint r_93 = ctx.R0 << 12;
                ctx.N = (int)r_93 < 0;
                ctx.Z = r_93 == 0u;
                ctx.C = (ctx.R0 & 1048576u) != 0u;
                ctx.R0 = r_93;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020182C8u, false);
                ctx.R14 = 34001321u;
                Recomp.PushActiveCall(34001320u);
                Funcs.FUN_020182C8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001320u))
                {
                    return;
                }
                L11:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001312u, 4, true);
                ctx.R1 = 63u;
                uint r_187 = ctx.R1 << 24;
                ctx.N = (int)r_187 < 0;
                ctx.Z = r_187 == 0u;
                ctx.C = (ctx.R1 & 256u) != 0u;
                ctx.R1 = r_187;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x02019174u, false);
                ctx.R14 = 34001329u;
                Recomp.PushActiveCall(34001328u);
                Funcs.FUN_02019174(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001328u))
                {
                    return;
                }
                L12:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001312u, 2, true);
                // Both paths join here and call FUN_020189D8 with the registers the previous call
                // left. Its R0 result is what L15 stores at object+1484.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x020189D8u, false);
                ctx.R14 = 34001333u;
                Recomp.PushActiveCall(34001332u);
                Funcs.FUN_020189D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001332u))
                {
                    return;
                }
                L13:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001312u, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34001336u, true);
                goto L15;
                L14:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001312u, 1, true);
                // Value stored at object+1484 when the +0x2C word is not 0xFFFFFFFF.
                ctx.R0 = 0u;
                L15:
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001312u, 4, true) + CPUTiming.FetchCycles(34001344u, 16, true) + CPUTiming.FetchCycles(34001376u, 13, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34001412u);
                // Stores R0 at object+1484. It then copies the structure's +0x2C, +0x20, +0x28 and
                // +0xC words into the slots at +1508, +1504, +1500 and +1492, so the next call
                // finds them equal and exits early unless the structure has changed.
                ctx.R3 = 1484u;
                Memory.Write32(ctx.R4 + ctx.R3, ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
                ctx.R1 = ctx.R3;
                ctx.R2 = Loads.Word(ctx.R0 + 0x2Cu);
                ctx.R1 = ctx.R1 + 24u;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
                ctx.R1 = ctx.R3;
                ctx.R2 = Loads.Word(ctx.R0 + 0x20u);
                ctx.R1 = ctx.R1 + 20u;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
                ctx.R1 = ctx.R3;
                ctx.R2 = Loads.Word(ctx.R0 + 0x28u);
                ctx.R1 = ctx.R1 + 16u;
                Memory.Write32(ctx.R4 + ctx.R1, ctx.R2);
                ctx.R1 = Loads.Word(ctx.R0 + 0xCu);
                ctx.R0 = ctx.R3;
                ctx.R0 = ctx.R0 + 8u;
                Memory.Write32(ctx.R4 + ctx.R0, ctx.R1);
                ctx.R0 = 0u;
                ctx.R1 = ctx.R3;
                ctx.R2 = ctx.R3;
                // Writes 0 into the lowest word of the frame, the slot where R2 was pushed. As a
                // result, the epilogue loads 0 into R2, and FUN_0202B670 finds 0 at SP.
                Memory.Write32(ctx.R13, ctx.R0);
                ctx.R1 = ctx.R1 + 8u;
                ctx.R2 = ctx.R2 + 16u;
                ctx.R3 = ctx.R3 + 20u;
                ctx.R0 = ctx.R4;
                // R1, R2 and R3 are reloaded from the freshly written slots at +1492, +1500 and
                // +1504 as arguments for FUN_0202B670.
                ctx.R1 = Loads.Word(ctx.R4 + ctx.R1);
                ctx.R2 = Loads.Word(ctx.R4 + ctx.R2);
                ctx.R3 = Loads.Word(ctx.R4 + ctx.R3);
                uint add_lhs_7459 = ctx.R0;
                uint add_rhs_7314 = 36u;
                uint add_res_7169 = add_lhs_7459 + add_rhs_7314;
                ctx.N = (int)add_res_7169 < 0;
                ctx.Z = add_res_7169 == 0u;
                ctx.C = add_res_7169 < add_lhs_7459;
                ctx.V = (int)((add_lhs_7459 ^ add_res_7169) & (add_rhs_7314 ^ add_res_7169)) < 0;
                // R0 = object+36, the same sub-object that FUN_0206D208 passes to FUN_0202C4E8.
                ctx.R0 = add_res_7169;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202B670u, true);
                ctx.R14 = 34001403u;
                Recomp.PushActiveCall(34001402u);
                Funcs.FUN_0202B670(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001402u))
                {
                    return;
                }
                L16:
                uint popped_pc;
                uint target;
                // Emulates POP {R2, R3, R4, PC}, restoring SP by 16. The loop repeats the pop only
                // when the popped address is the epilogue's own address, 34001402.
                do
                {
                    NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34001376u, 1, true);
                    uint bp_r13_2 = ctx.R13;
                    uint addr_0_2 = bp_r13_2;
                    ctx.R2 = Memory.Read32(addr_0_2);
                    ctx.R3 = Memory.Read32(addr_0_2 + 4u);
                    ctx.R4 = Memory.Read32(addr_0_2 + 8u);
                    popped_pc = Memory.Read32(addr_0_2 + 12u);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0_2, 4, false);
                    ctx.R13 = bp_r13_2 + 0x10u;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc, (popped_pc & 1u) != 0u);
                    // A popped address equal to the caller's return address, ignoring the Thumb
                    // bit, ends the routine normally.
                    if ((popped_pc & ~1u) == return_pc)
                    {
                        goto L17;
                    }
                    target = popped_pc & ~1u;
                    // A popped address naming a label in this body continues there, with the
                    // registers just restored from the stack.
                    switch (target)
                    {
                        case 34001170u:
                            goto L0;
                        case 34001216u:
                            goto L1;
                        case 34001226u:
                            goto L2;
                        case 34001228u:
                            goto L3;
                        case 34001236u:
                            goto L4;
                        case 34001258u:
                            goto L5;
                        case 34001260u:
                            goto L6;
                        case 34001268u:
                            goto L7;
                        case 34001314u:
                            goto L10;
                        case 34001328u:
                            goto L12;
                        case 34001334u:
                            goto L14;
                        case 34001336u:
                            goto L15;
                    }
                }
                while (target == 34001402u);
                // Any other target inside this routine's span, from 34001142 up to but not
                // including 34001416, has no label and raises a jump error.
                if ((popped_pc & ~1u) - 34001142u < 274u)
                {
                    throw Recomp.JumpError("FUN_0206D0F4", 34001402U, popped_pc);
                }
                uint saved_lr_13 = ctx.R14;
                // Targets outside the span are run through IndirectJump, and TailJump then uses
                // the LR saved before that jump together with the caller's return address.
                Recomp.IndirectJump(ctx, popped_pc);
                Recomp.TailJump(ctx, saved_lr_13, return_pc);
                L17:
                uint r_209 = ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(r_209, 0xFF);
            }
            /// <summary>
            /// Takes an object in R0, keeps it in R4, and returns it in R0 after writing 0 to the
            /// first word of the structure pointed to by the object's +8 word.
            /// </summary>
            public static void FUN_0206D208(RecompContext ctx)
            {
                Recomp.NoteEntry(34001416u);
                uint return_pc = ctx.R14 & ~1u;
                // The only resume point is just after the FUN_0202C4E8 call. A resumed run
                // therefore skips the push and the call and goes straight to the clearing code,
                // using R4 and SP as the context holds them.
                if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(34001426u))
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34001408u, 5, true);
                    Recomp.NoteBlock(ctx, 34001416u);
                    // Pending scheduler events are serviced at entry, once the cycle counter has
                    // reached NextEvent.
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 34001416u);
                    }
                    // Emulates PUSH {R4, LR}. Two words are stored at SP-8 and SP is lowered by 8.
                    uint bp_r13 = ctx.R13;
                    uint addr_0 = bp_r13 - 0x8u;
                    Memory.Write32(addr_0, ctx.R4);
                    Memory.Write32(addr_0 + 4u, ctx.R14);
                    NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0, 2, true);
                    ctx.R13 = bp_r13 - 0x8u;
                    ctx.R4 = ctx.R0;
                    uint add_lhs_359 = ctx.R0;
                    uint add_rhs_362 = 36u;
                    // FUN_0202C4E8 receives object+36, the same sub-object that FUN_0206D0F4
                    // passes to FUN_0202B670.
                    uint add_res_365 = add_lhs_359 + add_rhs_362;
                    ctx.N = (int)add_res_365 < 0;
                    ctx.Z = add_res_365 == 0u;
                    ctx.C = add_res_365 < add_lhs_359;
                    ctx.V = (int)((add_lhs_359 ^ add_res_365) & (add_rhs_362 ^ add_res_365)) < 0;
                    ctx.R0 = add_res_365;
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(0x0202C4E8u, true);
                    ctx.R14 = 34001427u;
                    Recomp.PushActiveCall(34001426u);
                    Funcs.FUN_0202C4E8(ctx);
                    Recomp.PopActiveCall();
                    // An unwind that cannot resume just after this call makes the routine return
                    // immediately, before the pop.
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34001426u))
                    {
                        return;
                    }
                }
                NTRModern.ARM9.Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34001408u, 5, true);
                // Loads the structure pointer from object+8 and writes 0 to its first word.
                ctx.R0 = Loads.Word(ctx.R4 + 0x8u);
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0, ctx.R1);
                // Adding 0 copies R4 into R0 as the return value and sets N and Z from it.
                uint add_lhs_351 = ctx.R4;
                uint add_rhs_354 = 0u;
                uint add_res_357 = add_lhs_351 + add_rhs_354;
                ctx.N = (int)add_res_357 < 0;
                ctx.Z = add_res_357 == 0u;
                ctx.C = add_res_357 < add_lhs_351;
                ctx.V = (int)((add_lhs_351 ^ add_res_357) & (add_rhs_354 ^ add_res_357)) < 0;
                ctx.R0 = add_res_357;
                uint bp_r13_2 = ctx.R13;
                uint addr_0_2 = bp_r13_2;
                // Emulates POP {R4, PC}: R4 comes from the first word, the return address from the
                // second, and SP rises by 8.
                ctx.R4 = Memory.Read32(addr_0_2);
                uint popped_pc_23 = Memory.Read32(addr_0_2 + 4u);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(addr_0_2, 2, false);
                ctx.R13 = bp_r13_2 + 0x8u;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(popped_pc_23, (popped_pc_23 & 1u) != 0u);
                if ((popped_pc_23 & ~1u) != return_pc)
                {
                    uint target = popped_pc_23 & ~1u;
                    // A popped address other than the caller's is checked against this routine's
                    // span, 34001418 up to but not including 34001436. An address inside it has no
                    // label and throws, and one outside leaves through IndirectJump and TailJump.
                    if (target - 34001418u < 18u)
                    {
                        throw Recomp.JumpError("FUN_0206D208", 34001434U, popped_pc_23);
                    }
                    uint saved_lr_13 = ctx.R14;
                    Recomp.IndirectJump(ctx, popped_pc_23);
                    Recomp.TailJump(ctx, saved_lr_13, return_pc);
                }
                // On a normal return, the CPSR T bit is set from bit 0 of LR, the same way as at
                // the end of FUN_0206D0F4.
                uint r_210 = ctx.CPSR & ~0x00000020u | ((ctx.R14 & 1u) << 5);
                ctx.WriteCPSR(r_210, 0xFF);
            }
        }
    }
}
