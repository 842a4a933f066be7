/*
 * Runs the Thumb routine at 0x020B7AD8 on the object pointer passed in R0, which is kept in R4. It
 * reads signed halfwords at offsets 0, 2, 4 and 6 of the structure whose address is the word at
 * R4+12, and clamps the offset-4 value to at most 3. These values, together with results of
 * FUN_020D0918, FUN_020D0924, FUN_02075018, FUN_02035AE4 and FUN_020750A0, go as arguments to two
 * FUN_020CFDA4 calls and two FUN_020CFEEC calls, and FUN_020D093C on R4 is called last. A 16-byte
 * stack area addressed by R7 is passed as R0 first to FUN_02035AE4 and then to FUN_020750A0. Each
 * call site has a resume label, and cycle costs go to the shared Scheduler.
 */
using System;
using NTRModern;
using NTRModern.ARM9;
using static NTRModern.ARM9.Memory;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;


namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_020B7AD8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020B7AD8u);
                // Bit 0 is cleared so this value matches the masked return address popped at the
                // end.
                uint returnAddr = ctx.R14 & ~1u;
                // There are thirteen resume points, one after each call. A match skips both the
                // register push and the 16-byte reservation, so R13 must already be at the
                // interrupted run's scratch area, or the final pop restores the wrong registers.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020B7AEAu))
                    {
                        goto L_020B7AEA;
                    }
                    if (Recomp.TakePendingResume(0x020B7AF2u))
                    {
                        goto L_020B7AF2;
                    }
                    if (Recomp.TakePendingResume(0x020B7AFAu))
                    {
                        goto L_020B7AFA;
                    }
                    if (Recomp.TakePendingResume(0x020B7B02u))
                    {
                        goto L_020B7B02;
                    }
                    if (Recomp.TakePendingResume(0x020B7B0Cu))
                    {
                        goto L_020B7B0C;
                    }
                    if (Recomp.TakePendingResume(0x020B7B14u))
                    {
                        goto L_020B7B14;
                    }
                    if (Recomp.TakePendingResume(0x020B7B28u))
                    {
                        goto L_020B7B28;
                    }
                    if (Recomp.TakePendingResume(0x020B7B34u))
                    {
                        goto L_020B7B34;
                    }
                    if (Recomp.TakePendingResume(0x020B7B40u))
                    {
                        goto L_020B7B40;
                    }
                    if (Recomp.TakePendingResume(0x020B7B48u))
                    {
                        goto L_020B7B48;
                    }
                    if (Recomp.TakePendingResume(0x020B7B50u))
                    {
                        goto L_020B7B50;
                    }
                    if (Recomp.TakePendingResume(0x020B7B5Cu))
                    {
                        goto L_020B7B5C;
                    }
                    if (Recomp.TakePendingResume(0x020B7B62u))
                    {
                        goto L_020B7B62;
                    }
                }
                // Fetch cost for the entry block is charged before the event check. Events are
                // handled only here, never between the calls.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AC0u, 4, true) + CPUTiming.FetchCycles(0x020B7AE0u, 4, true);
                Recomp.NoteBlock(ctx, 0x020B7AD8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x020B7AD8u);
                }
                // Pushes {R3-R7, LR} as six words from SP-24 upward: R3 at SP-24, R4 at SP-20, and
                // so on, with R14 at SP-4. SP is set only after all six writes.
                uint fn_020B7AD8_old_sp_1988 = ctx.R13;
                uint fn_020B7AD8_addr_1766 = (uint)(fn_020B7AD8_old_sp_1988 - 0x00000018);
                Memory.Write32(fn_020B7AD8_addr_1766, (uint)(ctx.R3));
                Memory.Write32(fn_020B7AD8_addr_1766 + 4, (uint)(ctx.R4));
                Memory.Write32(fn_020B7AD8_addr_1766 + 8, (uint)(ctx.R5));
                Memory.Write32(fn_020B7AD8_addr_1766 + 12, (uint)(ctx.R6));
                Memory.Write32(fn_020B7AD8_addr_1766 + 16, (uint)(ctx.R7));
                Memory.Write32(fn_020B7AD8_addr_1766 + 20, (uint)(ctx.R14));
                Scheduler.Cycles -= CPUTiming.SequentialSaving(fn_020B7AD8_addr_1766, 6, true);
                ctx.R13 = (uint)(fn_020B7AD8_old_sp_1988 - 0x00000018);
                // Reserves 16 more bytes below the saved registers. This area is later addressed
                // through R7 and released first in the epilogue.
                ctx.R13 = (uint)(ctx.R13 - 0x00000010);
                ctx.R4 = ctx.R0;
                // R1 is the structure pointer stored at R4+12, and R5 gets its signed halfword at
                // offset 4 (R0=4 is the offset).
                ctx.R1 = Loads.Word(ctx.R4 + 12u);
                ctx.R0 = 0x00000004;
                ctx.R5 = Loads.SignedHalfword(ctx.R1 + (uint)ctx.R0);
                // This is a signed compare of R5 with 3; C is not updated. The branch is taken
                // when Z or N!=V, that is when R5 <= 3. For example, R5=5 gives 2 with N=V=Z=0, so
                // the branch is not taken and R5 becomes 3. R5=0xFFFFFFFE (-2) gives 0xFFFFFFFB
                // with N=1 and V=0, so the branch is taken and -2 is kept.
                uint _lhsU = ctx.R5;
                uint _rhsU = (uint)0x00000003;
                uint _cmpU = _lhsU - _rhsU;
                ctx.N = (int)_cmpU < 0;
                ctx.Z = _cmpU == 0;
                ctx.V = (int)((_lhsU ^ _rhsU) & (_lhsU ^ _cmpU)) < 0;
                if (ctx.Z || ctx.N != ctx.V)
                {
                    // On the taken path only the branch cost is charged; the skipped move is not
                    // fetched.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020B7AEAu, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AE0u, 1, true);
                    ctx.R5 = 0x00000003;
                }
            // Besides the fall-through and resume paths, this label is reached from the epilogue
            // when the popped return address is 0x020B7AEA. In that case the body re-runs with the
            // registers just popped.
            L_020B7AEA:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AE0u, 4, true);
                    // Calls FUN_020D0918 with R0 = object and R1 = 3.
                    uint _tmp24 = ctx.R4;
                    uint _tmp25 = (uint)0x00000000;
                    uint _tmp26 = _tmp24 + _tmp25;
                    ctx.C = _tmp26 < _tmp24;
                    ctx.V = (int)((_tmp24 ^ _tmp26) & (_tmp25 ^ _tmp26)) < 0;
                    ctx.R0 = _tmp26;
                    uint _tmp23 = 0x00000003;
                    ctx.N = (int)_tmp23 < 0;
                    ctx.Z = _tmp23 == 0;
                    ctx.R1 = _tmp23;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918u, true);
                    ctx.R14 = 0x020B7AF3u;
                    Recomp.PushActiveCall(0x020B7AF2u);
                    Funcs.FUN_020D0918(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7AF2u))
                    {
                        return;
                    }
                }
            L_020B7AF2:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AE0u, 4, true);
                    // Shifting left 16 and then arithmetic right 16 sign-extends the low half of
                    // the clamped R5. For example, -2 becomes 0xFFFE0000 and then 0xFFFFFFFE,
                    // while 3 stays 3. C takes bit 15 of R5<<16, which is always 0 because the
                    // shift zeroes the low 16 bits.
                    ctx.R1 = ctx.R5 << 16;
                    uint _tmp29 = (uint)((int)ctx.R1 >> 16);
                    ctx.N = (int)_tmp29 < 0;
                    ctx.Z = _tmp29 == 0;
                    ctx.C = (ctx.R1 & 0x00008000) != 0;
                    ctx.R1 = _tmp29;
                    // FUN_020CFDA4 receives FUN_020D0918's R0 unchanged as its first argument and
                    // the clamped value in R1.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4u, true);
                    ctx.R14 = 0x020B7AFBu;
                    Recomp.PushActiveCall(0x020B7AFAu);
                    Funcs.FUN_020CFDA4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7AFAu))
                    {
                        return;
                    }
                }
            L_020B7AFA:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7AE0u, 3, true) + CPUTiming.FetchCycles(0x020B7B00u, 1, true);
                    // Calls FUN_020D0918 again on the object, this time with R1 = 4.
                    uint _tmp36 = ctx.R4;
                    uint _tmp37 = (uint)0x00000000;
                    uint _tmp38 = _tmp36 + _tmp37;
                    ctx.C = _tmp38 < _tmp36;
                    ctx.V = (int)((_tmp36 ^ _tmp38) & (_tmp37 ^ _tmp38)) < 0;
                    ctx.R0 = _tmp38;
                    uint _tmp35 = 0x00000004;
                    ctx.N = (int)_tmp35 < 0;
                    ctx.Z = _tmp35 == 0;
                    ctx.R1 = _tmp35;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0918u, true);
                    ctx.R14 = 0x020B7B03u;
                    Recomp.PushActiveCall(0x020B7B02u);
                    Funcs.FUN_020D0918(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B02u))
                    {
                        return;
                    }
                }
            L_020B7B02:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B00u, 5, true);
                    // The structure pointer is reloaded because R2 and R1 may have changed across
                    // the calls. R1 becomes its signed halfword at offset 6, and R0 is still
                    // FUN_020D0918's result.
                    ctx.R2 = Loads.Word(ctx.R4 + 12u);
                    uint _tmp44 = 0x00000006;
                    ctx.N = (int)_tmp44 < 0;
                    ctx.Z = _tmp44 == 0;
                    ctx.R1 = _tmp44;
                    ctx.R1 = Loads.SignedHalfword(ctx.R2 + ctx.R1);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFDA4u, true);
                    ctx.R14 = 0x020B7B0Du;
                    Recomp.PushActiveCall(0x020B7B0Cu);
                    Funcs.FUN_020CFDA4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B0Cu))
                    {
                        return;
                    }
                }
            L_020B7B0C:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B00u, 4, true);
                    // Calls FUN_020D0924 on the object with R1 = 1. Its result is picked up as R5
                    // in the next block.
                    uint _tmp52 = ctx.R4;
                    uint _tmp53 = (uint)0x00000000;
                    uint _tmp54 = _tmp52 + _tmp53;
                    ctx.C = _tmp54 < _tmp52;
                    ctx.V = (int)((_tmp52 ^ _tmp54) & (_tmp53 ^ _tmp54)) < 0;
                    ctx.R0 = _tmp54;
                    uint _tmp51 = 0x00000001;
                    ctx.N = (int)_tmp51 < 0;
                    ctx.Z = _tmp51 == 0;
                    ctx.R1 = _tmp51;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924u, true);
                    ctx.R14 = 0x020B7B15u;
                    Recomp.PushActiveCall(0x020B7B14u);
                    Funcs.FUN_020D0924(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B14u))
                    {
                        return;
                    }
                }
            L_020B7B14:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B00u, 6, true) + CPUTiming.FetchCycles(0x020B7B20u, 4, true);
                    // R7=2 and R6=0 are kept as halfword offsets for reads after later calls,
                    // which relies on R6 and R7 surviving those calls. FUN_02075018 gets R0 = 0,
                    // R1 = the halfword at offset 2, and R2 = object+16.
                    ctx.R2 = ctx.R4;
                    ctx.R5 = ctx.R0;
                    ctx.R1 = Loads.Word(ctx.R4 + 12u);
                    ctx.R7 = 0x00000002;
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + (uint)ctx.R7);
                    ctx.R0 = 0x00000000;
                    uint _tmp68 = ctx.R2;
                    uint _tmp69 = (uint)0x00000010;
                    uint _tmp70 = _tmp68 + _tmp69;
                    ctx.C = _tmp70 < _tmp68;
                    ctx.V = (int)((_tmp68 ^ _tmp70) & (_tmp69 ^ _tmp70)) < 0;
                    ctx.R2 = _tmp70;
                    uint _tmp66 = 0x00000000;
                    ctx.N = (int)_tmp66 < 0;
                    ctx.Z = _tmp66 == 0;
                    ctx.R6 = _tmp66;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02075018u, true);
                    ctx.R14 = 0x020B7B29u;
                    Recomp.PushActiveCall(0x020B7B28u);
                    Funcs.FUN_02075018(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B28u))
                    {
                        return;
                    }
                }
            L_020B7B28:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B20u, 6, true);
                    // The structure pointer is read again from R4+12 after the call. FUN_020CFEEC
                    // then receives R0 = FUN_020D0924's saved result, R1 = the offset-2 halfword,
                    // and R2 = FUN_02075018's result.
                    ctx.R1 = Loads.Word(ctx.R4 + 12u);
                    ctx.R2 = ctx.R0;
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + (uint)ctx.R7);
                    uint _lhsP71 = ctx.R5;
                    uint _rhsP72 = (uint)0x00000000;
                    uint _lhsU73 = _lhsP71 + _rhsP72;
                    ctx.N = (int)_lhsU73 < 0;
                    ctx.Z = _lhsU73 == 0;
                    ctx.C = _lhsU73 < _lhsP71;
                    ctx.V = (int)((_lhsP71 ^ _lhsU73) & (_rhsP72 ^ _lhsU73)) < 0;
                    ctx.R0 = _lhsU73;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEECu, true);
                    ctx.R14 = 0x020B7B35u;
                    Recomp.PushActiveCall(0x020B7B34u);
                    Funcs.FUN_020CFEEC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B34u))
                    {
                        return;
                    }
                }
            L_020B7B34:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B20u, 6, true);
                    ctx.R1 = Loads.Word(ctx.R4 + 12u);
                    // R7 is repointed from the constant 2 to the 16-byte scratch area at SP, so
                    // offset 2 is not used again. FUN_02035AE4 gets R0 = that area and R1 = the
                    // offset-0 halfword, read through R6.
                    ctx.R7 = ctx.R13;
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + (uint)ctx.R6);
                    uint _lhsP78 = ctx.R7;
                    uint _rhsP79 = (uint)0x00000000;
                    uint _lhsU80 = _lhsP78 + _rhsP79;
                    ctx.N = (int)_lhsU80 < 0;
                    ctx.Z = _lhsU80 == 0;
                    ctx.C = _lhsU80 < _lhsP78;
                    ctx.V = (int)((_lhsP78 ^ _lhsU80) & (_rhsP79 ^ _lhsU80)) < 0;
                    ctx.R0 = _lhsU80;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02035AE4u, true);
                    ctx.R14 = 0x020B7B41u;
                    Recomp.PushActiveCall(0x020B7B40u);
                    Funcs.FUN_02035AE4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B40u))
                    {
                        return;
                    }
                }
            L_020B7B40:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B40u, 4, true);
                    // Calls FUN_020D0924 on the object with R1 = 2. Its result is stored in R5
                    // next.
                    uint _tmp85 = ctx.R4;
                    uint _tmp86 = (uint)0x00000000;
                    uint _tmp87 = _tmp85 + _tmp86;
                    ctx.C = _tmp87 < _tmp85;
                    ctx.V = (int)((_tmp85 ^ _tmp87) & (_tmp86 ^ _tmp87)) < 0;
                    ctx.R0 = _tmp87;
                    uint _tmp84 = 0x00000002;
                    ctx.N = (int)_tmp84 < 0;
                    ctx.Z = _tmp84 == 0;
                    ctx.R1 = _tmp84;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D0924u, true);
                    ctx.R14 = 0x020B7B49u;
                    Recomp.PushActiveCall(0x020B7B48u);
                    Funcs.FUN_020D0924(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B48u))
                    {
                        return;
                    }
                }
            L_020B7B48:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B40u, 4, true);
                    ctx.R5 = ctx.R0;
                    // FUN_020750A0 receives only the scratch area in R0, which is the same address
                    // already passed to FUN_02035AE4.
                    uint _tmp88 = ctx.R7;
                    uint _tmp89 = (uint)0x00000000;
                    uint _tmp90 = _tmp88 + _tmp89;
                    ctx.N = (int)_tmp90 < 0;
                    ctx.Z = _tmp90 == 0;
                    ctx.C = _tmp90 < _tmp88;
                    ctx.V = (int)((_tmp88 ^ _tmp90) & (_tmp89 ^ _tmp90)) < 0;
                    ctx.R0 = _tmp90;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020750A0u, true);
                    ctx.R14 = 0x020B7B51u;
                    Recomp.PushActiveCall(0x020B7B50u);
                    Funcs.FUN_020750A0(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B50u))
                    {
                        return;
                    }
                }
            L_020B7B50:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B40u, 6, true);
                    // FUN_020CFEEC gets R0 = the second FUN_020D0924 result, R1 = the offset-0
                    // halfword, and R2 = FUN_020750A0's result.
                    ctx.R1 = Loads.Word(ctx.R4 + 12u);
                    ctx.R2 = ctx.R0;
                    ctx.R1 = Loads.SignedHalfword(ctx.R1 + (uint)ctx.R6);
                    uint _lhsP91 = ctx.R5;
                    uint _rhsP92 = (uint)0x00000000;
                    uint _lhsU93 = _lhsP91 + _rhsP92;
                    ctx.N = (int)_lhsU93 < 0;
                    ctx.Z = _lhsU93 == 0;
                    ctx.C = _lhsU93 < _lhsP91;
                    ctx.V = (int)((_lhsP91 ^ _lhsU93) & (_rhsP92 ^ _lhsU93)) < 0;
                    ctx.R0 = _lhsU93;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020CFEECu, true);
                    ctx.R14 = 0x020B7B5Du;
                    Recomp.PushActiveCall(0x020B7B5Cu);
                    Funcs.FUN_020CFEEC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B5Cu))
                    {
                        return;
                    }
                }
            L_020B7B5C:
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020B7B40u, 2, true) + CPUTiming.FetchCycles(0x020B7B60u, 1, true);
                    // The last call takes the object in R0. Nothing after it writes R0, so the
                    // routine returns whatever FUN_020D093C leaves there.
                    uint _tmp98 = ctx.R4;
                    uint _tmp99 = (uint)0x00000000;
                    uint _tmp100 = _tmp98 + _tmp99;
                    ctx.N = (int)_tmp100 < 0;
                    ctx.Z = _tmp100 == 0;
                    ctx.C = _tmp100 < _tmp98;
                    ctx.V = (int)((_tmp98 ^ _tmp100) & (_tmp99 ^ _tmp100)) < 0;
                    ctx.R0 = _tmp100;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020D093Cu, true);
                    ctx.R14 = 0x020B7B63u;
                    Recomp.PushActiveCall(0x020B7B62u);
                    Funcs.FUN_020D093C(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020B7B62u))
                    {
                        return;
                    }
                }
            L_020B7B62:
                uint fn_020B7AD8_ret_2221;
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x020B7B60u, 2, true);
                    // Releases the 16-byte area, then pops the six words the prologue wrote: R3-R7
                    // from SP..SP+16 and the return address from SP+20. SP ends at its value on
                    // entry.
                    ctx.R13 = (uint)(ctx.R13 + 0x00000010);
                    uint fn_020B7AD8_sp_1765 = ctx.R13;
                    uint fn_020B7AD8_addr_2219 = fn_020B7AD8_sp_1765;
                    ctx.R3 = Memory.Read32(fn_020B7AD8_addr_2219);
                    ctx.R4 = Memory.Read32(fn_020B7AD8_addr_2219 + 4);
                    ctx.R5 = Memory.Read32(fn_020B7AD8_addr_2219 + 8);
                    ctx.R6 = Memory.Read32(fn_020B7AD8_addr_2219 + 12);
                    ctx.R7 = Memory.Read32(fn_020B7AD8_addr_2219 + 16);
                    fn_020B7AD8_ret_2221 = Memory.Read32(fn_020B7AD8_addr_2219 + 20);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(fn_020B7AD8_addr_2219, 6, false);
                    ctx.R13 = (uint)(fn_020B7AD8_sp_1765 + 0x00000018);
                    Scheduler.Cycles += CPUTiming.JumpCycles(fn_020B7AD8_ret_2221, (fn_020B7AD8_ret_2221 & 1) != 0);
                    // A normal return happens only when the popped address, with bit 0 cleared,
                    // equals R14 as seen on entry.
                    if ((fn_020B7AD8_ret_2221 & ~1u) != returnAddr)
                    {
                        // This check comes before the range check, so this one in-range target
                        // continues at its block instead of throwing.
                        if ((fn_020B7AD8_ret_2221 & ~1u) == 0x020B7AEAu)
                        {
                            goto L_020B7AEA;
                        }
                        // The unsigned difference covers 0x020B7ADA through 0x020B7B65. For
                        // example, 0x020B7B00 gives 0x26, which is below 0x8C, so the method
                        // throws. Lower addresses wrap to a large value and fall through to the
                        // indirect jump.
                        if ((fn_020B7AD8_ret_2221 & ~1u) - 0x020B7ADAu < 0x0000008Cu)
                        {
                            throw Recomp.JumpError("FUN_020B7AD8", 0x020B7B64u, fn_020B7AD8_ret_2221);
                        }
                        // The current R14 is saved before IndirectJump runs the popped target, and
                        // TailJump is given it along with the entry return address.
                        uint fn_020B7AD8_t_2226 = ctx.R14;
                        Recomp.IndirectJump(ctx, fn_020B7AD8_ret_2221);
                        Recomp.TailJump(ctx, fn_020B7AD8_t_2226, returnAddr);
                    }
                }
                // Bit 5 of CPSR is the Thumb flag; it is set from bit 0 of the return address so
                // the state matches the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x00000020u) | ((fn_020B7AD8_ret_2221 & 0x00000001u) << 5), 0xFF);
            }
        }

    }
}
