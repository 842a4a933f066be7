/*
 * Runs one guest routine on the emulated registers in ctx, keyed on the signed halfword at
 * 0x0210b3ce. If the key is -1, the routine does nothing further when the halfword at 0x0210b3d0
 * is also -1; otherwise it sets bit 0 of the halfword at offset 0x90 of the object stored at
 * offset 24 of the block that 0x021a84ec points to, and calls FUN_020B4E58. If the key is not -1,
 * it calls FUN_020B4DE8 and FUN_020B5820, copies the key to 0x0210b3d0, and builds two blocks when
 * 0x021a84ec holds zero. It then calls FUN_020CF6F8 with an R1 chosen by a jump table, runs
 * FUN_020B4E14 and FUN_020B4E58 on that object, and stores -1 back into the key. Every step adds
 * its cost to Scheduler.Cycles, and every call can unwind or resume through the ret_ labels.
 */
using LibRecomp;

using static LibRecomp.ARM9.Recomp;
using static NTRModern.ARM9.Memory;
using static NTRModern.ARM9.Scheduler;
using Scheduler = NTRModern.ARM9.Scheduler;
using CPUTiming = LibRecomp.ARM9.CPUTiming;
using Loads = LibRecomp.ARM9.Loads;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Arguments and results travel only through ctx. R0 on entry is kept on the stack; on
            /// the main path a non-zero value triggers a final FUN_02024758 call. R4–R7 are
            /// restored on exit, but R3 comes back holding the entry R0, because that value
            /// overwrites R3's save slot.
            /// </summary>
            public static void FUN_020B4C30(RecompContext ctx) {
                NoteEntry(0x020b4c30);
                // saveLR is the caller's return address with the Thumb bit cleared. Each exit
                // compares the popped LR against it to tell a plain return from a redirected one.
                var saveLR = (ctx.R14 & 4294967294u);
                // When a suspended run is being resumed, control jumps straight to the label whose
                // address TakePendingResume accepts, skipping the prologue and the event check.
                // The list names each ret_ and block_ label in this method.
                if (HasPendingResume) {
                    if (TakePendingResume(0x020b4c44)) goto block_0x020b4c44;
                    if (TakePendingResume(0x020b4c48)) goto ret_0x020b4c48;
                    if (TakePendingResume(0x020b4c52)) goto block_0x020b4c52;
                    if (TakePendingResume(0x020b4c56)) goto ret_0x020b4c56;
                    if (TakePendingResume(0x020b4c6e)) goto ret_0x020b4c6e;
                    if (TakePendingResume(0x020b4c74)) goto ret_0x020b4c74;
                    if (TakePendingResume(0x020b4c7c)) goto ret_0x020b4c7c;
                    if (TakePendingResume(0x020b4c82)) goto ret_0x020b4c82;
                    if (TakePendingResume(0x020b4ca4)) goto ret_0x020b4ca4;
                    if (TakePendingResume(0x020b4cac)) goto ret_0x020b4cac;
                    if (TakePendingResume(0x020b4cb2)) goto ret_0x020b4cb2;
                    if (TakePendingResume(0x020b4ce6)) goto block_0x020b4ce6;
                    if (TakePendingResume(0x020b4d14)) goto block_0x020b4d14;
                    if (TakePendingResume(0x020b4d16)) goto block_0x020b4d16;
                    if (TakePendingResume(0x020b4d1e)) goto ret_0x020b4d1e;
                    if (TakePendingResume(0x020b4d4a)) goto block_0x020b4d4a;
                    if (TakePendingResume(0x020b4d50)) goto block_0x020b4d50;
                    if (TakePendingResume(0x020b4d56)) goto block_0x020b4d56;
                    if (TakePendingResume(0x020b4d5c)) goto block_0x020b4d5c;
                    if (TakePendingResume(0x020b4d60)) goto block_0x020b4d60;
                    if (TakePendingResume(0x020b4d66)) goto block_0x020b4d66;
                    if (TakePendingResume(0x020b4d6a)) goto block_0x020b4d6a;
                    if (TakePendingResume(0x020b4d6e)) goto ret_0x020b4d6e;
                    if (TakePendingResume(0x020b4d80)) goto ret_0x020b4d80;
                    if (TakePendingResume(0x020b4d86)) goto ret_0x020b4d86;
                    if (TakePendingResume(0x020b4d98)) goto ret_0x020b4d98;
                    if (TakePendingResume(0x020b4d9a)) goto block_0x020b4d9a;
                    if (TakePendingResume(0x020b4dca)) goto block_0x020b4dca;
                    if (TakePendingResume(0x020b4dce)) goto ret_0x020b4dce;
                }
                // Charges the fetch cost of the opening instructions before the event check. A due
                // scheduler event is therefore handled at block entry, before any guest register
                // or memory changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c20,8,true)+CPUTiming.FetchCycles(0x020b4c40,1,true);
                NoteBlock(ctx, 0x020b4c30);
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x020b4c30); }
                // Prologue: pushes R3–R7 and LR as six words below the entry SP, lowest address
                // first, so R3 sits at the new SP and LR at SP+20. SequentialSaving then refunds
                // part of the per-word cost for the burst transfer.
                var entryR13_24 = ctx.R13;
                Write32(entryR13_24-24u,ctx.R3);
                Write32(entryR13_24-24u+4u,ctx.R4);
                Write32(entryR13_24-24u+8u,ctx.R5);
                Write32(entryR13_24-24u+12u,ctx.R6);
                Write32(entryR13_24-24u+16u,ctx.R7);
                Write32(entryR13_24-24u+20u,ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(entryR13_24-24u, 6, true);
                // SP is lowered only after all six stores, so the stores address memory relative
                // to the entry SP rather than the updated one.
                ctx.R13 = (entryR13_24-24u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4dd0);
                // R4 and R5 are held across calls as base 0x0210b3cc and offset 2, so R4+R5
                // addresses the key halfword at 0x0210b3ce. The code relies on both keeping these
                // values until R5 is reused as a zero fill value.
                ctx.R4 = 0x0210b3cc /* 34649036 */;
                ctx.R5 = 2;
                // Stores the entry R0 over R3's save slot at the stack top. It is read back after
                // FUN_020B4E58 to decide whether FUN_02024758 runs, and the epilogue restores it
                // into R3.
                Write32(ctx.R13, ctx.R0);
                // Sign-extends the halfword, so 0xFFFF becomes -1. R1 = 2 - 3 wraps to 0xFFFFFFFF,
                // also -1, and the compare below tests the key against that value.
                ctx.R0 = Loads.SignedHalfword((ctx.R4+ctx.R5));
                ctx.R1 = (ctx.R5-3u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4dd4);
                // R7 keeps 0x02273c20 across calls; each jump-table case loads the word there into
                // R0 before FUN_020CF6F8.
                ctx.R7 = 0x02273c20 /* 36125728 */;
                {var temp = ctx.R0; var temp2 = ctx.R1; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0;}
                // A key other than -1 continues into the setup path, and a key of -1 jumps to
                // block_0x020b4d9a.
                if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4c44, true);
                }else{ Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c40,1,true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d9a, true);
                    goto block_0x020b4d9a;
                }
                block_0x020b4c44: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c40,2,true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4de8, true);
                // LR receives the return address with bit 0 set, so the callee returns in Thumb
                // state to the ret_ label below.
                ctx.R14 = 0x020b4c49 /* 34294857 */;
                // PushActiveCall records this return point while the callee runs. If the callee
                // leaves unwinding active and TryResumeAt does not accept this address, the method
                // returns at once, passing the unwind up to its caller.
                PushActiveCall(0x020b4c48);
                Funcs.FUN_020B4DE8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4c48)) {
                    return;
                }
                // A zero result from FUN_020B4DE8 ends the routine early. There, 2 - 3 gives R0 =
                // 0xFFFFFFFF, whose low half 0xFFFF resets the key to -1 before the registers are
                // popped.
                ret_0x020b4c48: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c40,2,true);
                {var temp = ctx.R0; var temp2 = 0x0u; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0;}
                if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4c52, true);
                }else{ Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020b4c40,3,true);
                    {var temp = ctx.R5; var temp2 = 0x3u; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0; ctx.R0 = temp3;}
                    Write16((ctx.R4+2u),(System.UInt16)(ctx.R0));
                    // Epilogue: pops R3–R7 and the saved LR from the six stack words, then
                    // releases the 24 bytes.
                    var temp30 = ctx.R13;
                    ctx.R3 = Read32(temp30);
                    ctx.R4 = Read32(temp30+4u);
                    ctx.R5 = Read32(temp30+8u);
                    ctx.R6 = Read32(temp30+12u);
                    ctx.R7 = Read32(temp30+16u);
                    var temp31 = Read32(temp30+20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(temp30, 6, false);
                    ctx.R13 = (temp30+24u);
                    // The jump cost depends on bit 0 of the popped address, which selects the
                    // Thumb or ARM timing.
                    Scheduler.Cycles += CPUTiming.JumpCycles(temp31, (temp31 & 1u) != 0);
                    // When the popped address differs from saveLR, a target with a label in this
                    // method is jumped to directly. An unlabelled target inside the method's range
                    // throws, and any other target runs through IndirectJump followed by TailJump.
                    if((temp31 & 4294967294u) != saveLR) { switch(temp31 & 4294967294u) { case 0x020b4c44: goto block_0x020b4c44; case 0x020b4c52: goto block_0x020b4c52; case 0x020b4ce6: goto block_0x020b4ce6; case 0x020b4d14: goto block_0x020b4d14; case 0x020b4d16: goto block_0x020b4d16; case 0x020b4d1e: goto ret_0x020b4d1e; case 0x020b4d4a: goto block_0x020b4d4a; case 0x020b4d50: goto block_0x020b4d50; case 0x020b4d56: goto block_0x020b4d56; case 0x020b4d5c: goto block_0x020b4d5c; case 0x020b4d60: goto block_0x020b4d60; case 0x020b4d66: goto block_0x020b4d66; case 0x020b4d6a: goto block_0x020b4d6a; case 0x020b4d9a: goto block_0x020b4d9a; case 0x020b4dca: goto block_0x020b4dca; case 0x020b4dce: goto ret_0x020b4dce; }
                        // A single unsigned compare covers the range: 0x020b4c32 + 0x1b6 =
                        // 0x020b4de8, so 0x020b4c32 through 0x020b4de7 count as inside. Anything
                        // lower wraps to a huge value and fails the test.
                        if ((temp31 & 4294967294u)-0x020b4c32u < 0x1b6u) { throw JumpError("FUN_020B4C30", 0x020b4c50, temp31); }
                        var returnLR = ctx.R14;
                        IndirectJump(ctx, temp31);
                        TailJump(ctx, returnLR, saveLR);
                    }
                    // The mask 0xFFFFFFDF clears bit 5 of CPSR, the Thumb state bit, which is then
                    // set from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((temp31 & 1u)<<5), 255);
                    return;
                }
                // Calls FUN_020B5820 only after FUN_020B4DE8 returned non-zero.
                block_0x020b4c52: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c40,2,true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b5820, true);
                ctx.R14 = 0x020b4c57 /* 34294871 */;
                PushActiveCall(0x020b4c56);
                Funcs.FUN_020B5820(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4c56)) {
                    return;
                }
                // R5 is still 2 here, so this copies the signed key at 0x0210b3ce into the
                // halfword at 0x0210b3d0, which later selects the jump-table case.
                ret_0x020b4c56: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c40,5,true)+CPUTiming.FetchCycles(0x020b4c60,1,true);
                ctx.R0 = Loads.SignedHalfword((ctx.R4+ctx.R5));
                Write16((ctx.R4+4u),(System.UInt16)(ctx.R0));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4dd8);
                // A non-zero word at 0x021a84ec means the blocks already exist, so creation is
                // skipped and control goes to the FUN_020B4B0C return point.
                ctx.R0 = 0x021a84ec /* 35292396 */;
                ctx.R0 = Loads.Word((ctx.R0));
                // Only Z is set here because the branch tests nothing else.
                ctx.Z = ctx.R0 == 0;
                if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d1e, true);
                    goto ret_0x020b4d1e;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c60,6,true);
                {var temp = ctx.R5; var temp2 = 0x0u; var temp3 = temp+temp2; ctx.C = temp3 < temp; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R1 = temp3;}
                ctx.R0 = 0x8u;
                ctx.R2 = 0x0u;
                {var temp = 0x0u; ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.R5 = temp;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024700, true);
                ctx.R14 = 0x020b4c6f /* 34294895 */;
                PushActiveCall(0x020b4c6e);
                Funcs.FUN_02024700(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4c6e)) {
                    return;
                }
                ret_0x020b4c6e: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c60,3,true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4ddc);
                ctx.R0 = 0x020b4c25 /* 34294821 */;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205ed20, true);
                ctx.R14 = 0x020b4c75 /* 34294901 */;
                PushActiveCall(0x020b4c74);
                Funcs.FUN_0205ED20(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4c74)) {
                    return;
                }
                ret_0x020b4c74: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c60,4,true);
                // R0 = 0 - 28 = 0xFFFFFFE4 is the argument for FUN_02026998.
                ctx.R0 = 0x0u;
                {var temp = ctx.R0; var temp2 = 28u; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0; ctx.R0 = temp3;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x020b4c7d /* 34294909 */;
                PushActiveCall(0x020b4c7c);
                Funcs.FUN_02026998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4c7c)) {
                    return;
                }
                ret_0x020b4c7c: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c60,2,true)+CPUTiming.FetchCycles(0x020b4c80,1,true);
                {var temp = ctx.R0; var temp2 = 0x0u; var temp3 = temp+temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp3 < temp; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R6 = temp3;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
                ctx.R14 = 0x020b4c83 /* 34294915 */;
                PushActiveCall(0x020b4c82);
                Funcs.FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4c82)) {
                    return;
                }
                ret_0x020b4c82: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c80,6,true);
                // Writes 28 and then 1 into the first two words at the address FUN_02026E04
                // returned. The 28 matches the magnitude of the earlier argument. These stores
                // come before the zero check on R6.
                ctx.R1 = 28;
                Write32((ctx.R0+0u),(System.UInt32)(ctx.R1));
                ctx.R1 = 1;
                Write32((ctx.R0+4u),(System.UInt32)(ctx.R1));
                {var temp = ctx.R6; var temp2 = 0x0u; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0;}
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d16, true);
                    goto block_0x020b4d16;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4c80,9,true)+CPUTiming.FetchCycles(0x020b4ca0,2,true);
                // With R5 = 0, zeroes the words at offsets 4, 12, 8, 20 and 16 of the first block,
                // then writes 0x0210b91c at offset 0.
                Write32((ctx.R6+4u),(System.UInt32)(ctx.R5));
                Write32((ctx.R6+12u),(System.UInt32)(ctx.R5));
                Write32((ctx.R6+8u),(System.UInt32)(ctx.R5));
                Write32((ctx.R6+20u),(System.UInt32)(ctx.R5));
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4de0);
                ctx.R0 = 0x0210b91c /* 34650396 */;
                Write32((ctx.R6+16u),(System.UInt32)(ctx.R5));
                Write32((ctx.R6+0u),(System.UInt32)(ctx.R0));
                // FUN_020247D8 receives R0 = the first block, R1 = 1 left from the earlier store,
                // and R2 = 0 from R5.
                ctx.R0 = ctx.R6;
                {var temp = ctx.R5; var temp2 = 0x0u; var temp3 = temp+temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp3 < temp; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R2 = temp3;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020247d8, true);
                ctx.R14 = 0x020b4ca5 /* 34294949 */;
                PushActiveCall(0x020b4ca4);
                Funcs.FUN_020247D8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4ca4)) {
                    return;
                }
                ret_0x020b4ca4: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4ca0,4,true);
                // R0 = 1 - 0x95 = 0xFFFFFF6C, or -148, for the second FUN_02026998 call. Its
                // result goes to R4, which replaces the 0x0210b3cc base until that base is
                // reloaded.
                ctx.R0 = 1;
                {var temp = ctx.R0; var temp2 = 0x95u; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0; ctx.R0 = temp3;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x020b4cad /* 34294957 */;
                PushActiveCall(0x020b4cac);
                Funcs.FUN_02026998(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4cac)) {
                    return;
                }
                ret_0x020b4cac: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4ca0,3,true);
                {var temp = ctx.R0; var temp2 = 0x0u; var temp3 = temp+temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp3 < temp; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R4 = temp3;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026e04, true);
                ctx.R14 = 0x020b4cb3 /* 34294963 */;
                PushActiveCall(0x020b4cb2);
                Funcs.FUN_02026E04(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4cb2)) {
                    return;
                }
                // Writes 0x94 (148) and 1 into the first two words at FUN_02026E04's result, the
                // same pattern as for the first block.
                ret_0x020b4cb2: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4ca0,7,true);
                ctx.R2 = ctx.R0;
                ctx.R1 = 0x94u;
                ctx.R0 = 1;
                Write32((ctx.R2+0u),(System.UInt32)(ctx.R1));
                Write32((ctx.R2+4u),(System.UInt32)(ctx.R0));
                {var temp = ctx.R4; var temp2 = 0x0u; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0;}
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d14, true);
                    goto block_0x020b4d14;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4cc0,16,true)+CPUTiming.FetchCycles(0x020b4ce0,3,true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4de4);
                ctx.R0 = 0x0210b8e4 /* 34650340 */;
                // R1 = 0x94 - 149 = 0xFFFFFFFF. The halfwords at 0x8a and 0x8c therefore become
                // 0xFFFF, while 0x84, 0x88 and 0x8e get 0 from R5.
                ctx.R1 = ctx.R1 - 149u;
                Write32((ctx.R4+0u),(System.UInt32)(ctx.R0));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x84u;
                Write32(ctx.R0,(System.UInt32)(ctx.R5));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x8eu;
                Write16(ctx.R0,(System.UInt16)(ctx.R5));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x8au;
                Write16(ctx.R0,(System.UInt16)(ctx.R1));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x8cu;
                Write16(ctx.R0,(System.UInt16)(ctx.R1));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 0x88u;
                Write16(ctx.R0,(System.UInt16)(ctx.R5));
                // R2 = 0 is the word stored by the loop, and R5 = 0 is its index.
                ctx.R2 = ctx.R5;
// Fills 16 entries of 8 bytes. Entry i writes word 0 at R4 + 8i + 4 and halfword 0xFFFF at R4 + 8i
// + 8. For i = 15 these land at offsets 124 and 128, below the fields set from 0x84 upward.
block_0x020b4ce6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4ce0,7,true);
                NoteBlock(ctx, 0x020b4ce6);
                // The event check runs on each iteration, so the scheduler can act inside the
                // loop.
                if (Scheduler.Cycles >= Scheduler.NextEvent) { HandleEvents(ctx, 0x020b4ce6); }
                ctx.R0 = ctx.R5 << 3;
                ctx.R0 = (ctx.R4+ctx.R0);
                Write32((ctx.R0+4u),(System.UInt32)(ctx.R2));
                ctx.R5 = (ctx.R5+1);
                Write16((ctx.R0+8u),(System.UInt16)(ctx.R1));
                {var temp = ctx.R5; var temp2 = 0x10u; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0;}
                if(ctx.N != ctx.V) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4ce6, true);
                    goto block_0x020b4ce6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4ce0,6,true)+CPUTiming.FetchCycles(0x020b4d00,10,true);
                // Clears bit 0 and then bit 1 of the halfword at offset 0x90 (144) of the second
                // block, using two separate read-modify-write passes.
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 144u;
                ctx.R1 = Loads.Halfword((ctx.R0));
                ctx.R0 = 1;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 144u;
                Write16((ctx.R0),(System.UInt16)(ctx.R1));
                ctx.R0 = ctx.R4;
                ctx.R0 = ctx.R0 + 144u;
                ctx.R1 = Loads.Halfword((ctx.R0));
                ctx.R0 = 2;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R4;
                {var temp = ctx.R0; var temp2 = 144u; var temp3 = temp+temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp3 < temp; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R0 = temp3;}
                Write16((ctx.R0),(System.UInt16)(ctx.R1));
                // Links the second block, or 0, at offset 24 of the first block.
                block_0x020b4d14: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d00,1,true);
                Write32((ctx.R6+24u),(System.UInt32)(ctx.R4));
                // Publishes the first block, or 0 if it could not be created, at 0x021a84ec, then
                // calls FUN_020B4B0C.
                block_0x020b4d16: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d00,4,true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4dd8);
                ctx.R0 = 0x021a84ec /* 35292396 */;
                Write32((ctx.R0),(System.UInt32)(ctx.R6));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4b0c, true);
                ctx.R14 = 0x020b4d1f /* 34295071 */;
                PushActiveCall(0x020b4d1e);
                Funcs.FUN_020B4B0C(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4d1e)) {
                    return;
                }
                // Reloads the base because R4 may now hold a block pointer. Reads the signed
                // halfword at 0x0210b3d0 and subtracts 4 to form the table index; R1 = 4 stays set
                // for the cases.
                ret_0x020b4d1e: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d00,1,true)+CPUTiming.FetchCycles(0x020b4d20,5,true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4dd0);
                ctx.R0 = 0x0210b3cc /* 34649036 */;
                ctx.R1 = 4;
                ctx.R0 = Loads.SignedHalfword((ctx.R0+ctx.R1));
                ctx.R0 = ctx.R0 - 4u;
                {var temp = ctx.R0; var temp2 = 19u; var temp3 = temp-temp2; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0;}
                if(ctx.C && !ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d66, true);
                    goto block_0x020b4d66;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d20,6,true);
                {var temp = ctx.R0; var temp2 = 0x0u; var temp3 = temp+temp2; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R0 = temp3;}
                ctx.R0 = (ctx.R0+0x020b4d30u);
                ctx.R0 = Read8((ctx.R0+6u));
                // Shifting left and then arithmetically right by 16 sign-extends the low halfword;
                // a byte value 0–255 passes through unchanged.
                ctx.R0 = ctx.R0 << 16;
                {var temp = (System.UInt32)((System.Int32)ctx.R0 >> 16); ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.C = (ctx.R0 & 0x8000u) != 0; ctx.R0 = temp;}
                {
                    // The byte is an offset from 0x020b4d38. The sum must equal one of the six
                    // case labels, otherwise SwitchError is thrown.
                    var tableTarget = 0x020b4d38u + ctx.R0;
                    Scheduler.Cycles += CPUTiming.JumpCycles(tableTarget, true);
                    switch(tableTarget & 4294967294u) { case 0x020b4d4a: goto block_0x020b4d4a; case 0x020b4d50: goto block_0x020b4d50; case 0x020b4d56: goto block_0x020b4d56; case 0x020b4d5c: goto block_0x020b4d5c; case 0x020b4d60: goto block_0x020b4d60; case 0x020b4d66: goto block_0x020b4d66; }
                    throw SwitchError("FUN_020B4C30", 0x020b4d34, tableTarget);
                }
                // Each case loads the word at 0x02273c20 (R7) into R0 and picks R1 for
                // FUN_020CF6F8: 1 here, then 3, 2, 5 and 0 in the cases that follow.
                block_0x020b4d4a: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d40,3,true);
                ctx.R0 = Loads.Word((ctx.R7));
                {var temp = 0x1u; ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.R1 = temp;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d6a, true);
                goto block_0x020b4d6a;
                block_0x020b4d50: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d40,3,true);
                ctx.R0 = Loads.Word((ctx.R7));
                {var temp = 0x3u; ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.R1 = temp;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d6a, true);
                goto block_0x020b4d6a;
                block_0x020b4d56: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d40,3,true);
                ctx.R0 = Loads.Word((ctx.R7));
                {var temp = 0x2u; ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.R1 = temp;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d6a, true);
                goto block_0x020b4d6a;
                // This case leaves R1 alone, so on the normal path FUN_020CF6F8 receives R1 = 4
                // from the index setup.
                block_0x020b4d5c: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d40,2,true);
                ctx.R0 = Loads.Word((ctx.R7));
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d6a, true);
                goto block_0x020b4d6a;
                block_0x020b4d60: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d60,3,true);
                ctx.R0 = Loads.Word((ctx.R7));
                {var temp = 0x5u; ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.R1 = temp;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4d6a, true);
                goto block_0x020b4d6a;
                block_0x020b4d66: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d60,2,true);
                ctx.R0 = Loads.Word((ctx.R7));
                {var temp = 0x0u; ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.R1 = temp;}
                block_0x020b4d6a: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d60,2,true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020cf6f8, true);
                ctx.R14 = 0x020b4d6f /* 34295151 */;
                PushActiveCall(0x020b4d6e);
                Funcs.FUN_020CF6F8(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4d6e)) {
                    return;
                }
                // Reloads the bases after the call. R5 becomes the word at offset 24 of the block
                // at 0x021a84ec, and R1 becomes the signed halfword at 0x0210b3d0.
                ret_0x020b4d6e: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d60,9,true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4dd8);
                ctx.R0 = 0x021a84ec /* 35292396 */;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4dd0);
                ctx.R4 = 0x0210b3cc /* 34649036 */;
                ctx.R0 = Loads.Word((ctx.R0));
                ctx.R6 = 4;
                ctx.R5 = Loads.Word((ctx.R0+24u));
                ctx.R1 = Loads.SignedHalfword((ctx.R4+ctx.R6));
                {var temp = ctx.R5; var temp2 = 0x0u; var temp3 = temp+temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp3 < temp; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R0 = temp3;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4e14, true);
                ctx.R14 = 0x020b4d81 /* 34295169 */;
                PushActiveCall(0x020b4d80);
                Funcs.FUN_020B4E14(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4d80)) {
                    return;
                }
                ret_0x020b4d80: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d80,3,true);
                {var temp = ctx.R5; var temp2 = 0x0u; var temp3 = temp+temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp3 < temp; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R0 = temp3;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4e58, true);
                ctx.R14 = 0x020b4d87 /* 34295175 */;
                PushActiveCall(0x020b4d86);
                Funcs.FUN_020B4E58(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4d86)) {
                    return;
                }
                ret_0x020b4d86: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d80,5,true);
                // R6 is still 4, so 4 - 5 = 0xFFFFFFFF, and the key at 0x0210b3ce is reset to
                // 0xFFFF (-1).
                ctx.R0 = ctx.R6 - 5u;
                Write16((ctx.R4+2u),(System.UInt16)(ctx.R0));
                // Reads back the entry R0 saved at the stack top. If it is zero, FUN_02024758 is
                // skipped and the shared exit runs.
                ctx.R0 = Loads.Word((ctx.R13));
                {var temp = ctx.R0; var temp2 = 0x0u; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0;}
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4dce, true);
                    goto ret_0x020b4dce;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d80,4,true);
                // FUN_02024758 is called with R0 = 8 and R1 = 2.
                ctx.R0 = 0x8u;
                {var temp = 0x2u; ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.R1 = temp;}
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02024758, true);
                ctx.R14 = 0x020b4d99 /* 34295193 */;
                PushActiveCall(0x020b4d98);
                Funcs.FUN_02024758(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4d98)) {
                    return;
                }
                // Second exit, following the same pop, saveLR comparison and Thumb-bit restore as
                // the other two.
                ret_0x020b4d98: Scheduler.Cycles += 1L+CPUTiming.FetchCycles(0x020b4d80,1,true);
                var temp55 = ctx.R13;
                ctx.R3 = Read32(temp55);
                ctx.R4 = Read32(temp55+4u);
                ctx.R5 = Read32(temp55+8u);
                ctx.R6 = Read32(temp55+12u);
                ctx.R7 = Read32(temp55+16u);
                var temp56 = Read32(temp55+20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp55, 6, false);
                ctx.R13 = (temp55+24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(temp56, (temp56 & 1u) != 0);
                if((temp56 & 4294967294u) != saveLR) { switch(temp56 & 4294967294u) { case 0x020b4c44: goto block_0x020b4c44; case 0x020b4c52: goto block_0x020b4c52; case 0x020b4ce6: goto block_0x020b4ce6; case 0x020b4d14: goto block_0x020b4d14; case 0x020b4d16: goto block_0x020b4d16; case 0x020b4d1e: goto ret_0x020b4d1e; case 0x020b4d4a: goto block_0x020b4d4a; case 0x020b4d50: goto block_0x020b4d50; case 0x020b4d56: goto block_0x020b4d56; case 0x020b4d5c: goto block_0x020b4d5c; case 0x020b4d60: goto block_0x020b4d60; case 0x020b4d66: goto block_0x020b4d66; case 0x020b4d6a: goto block_0x020b4d6a; case 0x020b4d9a: goto block_0x020b4d9a; case 0x020b4dca: goto block_0x020b4dca; case 0x020b4dce: goto ret_0x020b4dce; }
                    if ((temp56 & 4294967294u)-0x020b4c32u < 0x1b6u) { throw JumpError("FUN_020B4C30", 0x020b4d98, temp56); }
                    var returnLR = ctx.R14;
                    IndirectJump(ctx, temp56);
                    TailJump(ctx, returnLR, saveLR);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((temp56 & 1u)<<5), 255);
                return;
                // Key is -1: R1 is the signed halfword at 0x0210b3d0 and R0 = 4 - 5 = -1. If that
                // halfword is also -1, the routine returns without calling anything.
                block_0x020b4d9a: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4d80,3,true)+CPUTiming.FetchCycles(0x020b4da0,2,true);
                ctx.R0 = 0x4u;
                ctx.R1 = Loads.SignedHalfword((ctx.R4+ctx.R0));
                ctx.R0 = ctx.R0 - 5u;
                {var temp = ctx.R1; var temp2 = ctx.R0; var temp3 = temp-temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp >= temp2; ctx.V = (System.Int32)((temp ^ temp2) & (temp ^ temp3)) < 0;}
                if(ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4dce, true);
                    goto ret_0x020b4dce;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4da0,9,true);
                // R0 becomes the word at offset 24 of the block at 0x021a84ec. Bit 0 of its
                // halfword at 0x90 is then isolated by shifting left and then right by 31.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020b4dd8);
                ctx.R0 = 0x021a84ec /* 35292396 */;
                ctx.R0 = Loads.Word((ctx.R0));
                ctx.R0 = Loads.Word((ctx.R0+24u));
                ctx.R1 = ctx.R0;
                {var temp = ctx.R1; var temp2 = 0x90u; var temp3 = temp+temp2; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R1 = temp3;}
                ctx.R1 = Loads.Halfword((ctx.R1));
                ctx.R1 = ctx.R1 << 31;
                {var temp = ctx.R1 >> 31; ctx.N = (System.Int32)temp < 0; ctx.Z = temp == 0; ctx.C = (ctx.R1 & 1u<<30) != 0; ctx.R1 = temp;}
                // If bit 0 is already set, the write is skipped. Otherwise the halfword is
                // rewritten with bit 0 set, since clearing and then ORing in 1 sets that bit.
                if(!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4dca, true);
                }else{ Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4da0,5,true)+CPUTiming.FetchCycles(0x020b4dc0,5,true);
                    ctx.R1 = ctx.R0;
                    ctx.R1 = ctx.R1 + 0x90u;
                    ctx.R2 = Loads.Halfword((ctx.R1));
                    ctx.R1 = 0x1u;
                    ctx.R2 = ctx.R2 & ~ctx.R1;
                    ctx.R1 = 0x1u;
                    ctx.R2 = ctx.R2 | ctx.R1;
                    ctx.R1 = ctx.R0;
                    {var temp = ctx.R1; var temp2 = 0x90u; var temp3 = temp+temp2; ctx.N = (System.Int32)temp3 < 0; ctx.Z = temp3 == 0; ctx.C = temp3 < temp; ctx.V = (System.Int32)((temp ^ temp3) & (temp2 ^ temp3)) < 0; ctx.R1 = temp3;}
                    Write16((ctx.R1),(System.UInt16)(ctx.R2));
                }
                // R0 still holds the object pointer on both ways into this block, so FUN_020B4E58
                // receives it as its argument.
                block_0x020b4dca: Scheduler.Cycles += CPUTiming.FetchCycles(0x020b4dc0,2,true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020b4e58, true);
                ctx.R14 = 0x020b4dcf /* 34295247 */;
                PushActiveCall(0x020b4dce);
                Funcs.FUN_020B4E58(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(0x020b4dce)) {
                    return;
                }
                // Shared exit for the early returns and for the path after FUN_020B4E58.
                ret_0x020b4dce: Scheduler.Cycles += 1L+CPUTiming.FetchCycles(0x020b4dc0,1,true);
                var temp66 = ctx.R13;
                ctx.R3 = Read32(temp66);
                ctx.R4 = Read32(temp66+4u);
                ctx.R5 = Read32(temp66+8u);
                ctx.R6 = Read32(temp66+12u);
                ctx.R7 = Read32(temp66+16u);
                var temp67 = Read32(temp66+20u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(temp66, 6, false);
                ctx.R13 = (temp66+24u);
                Scheduler.Cycles += CPUTiming.JumpCycles(temp67, (temp67 & 1u) != 0);
                if((temp67 & 4294967294u) != saveLR) { switch(temp67 & 4294967294u) { case 0x020b4c44: goto block_0x020b4c44; case 0x020b4c52: goto block_0x020b4c52; case 0x020b4ce6: goto block_0x020b4ce6; case 0x020b4d14: goto block_0x020b4d14; case 0x020b4d16: goto block_0x020b4d16; case 0x020b4d1e: goto ret_0x020b4d1e; case 0x020b4d4a: goto block_0x020b4d4a; case 0x020b4d50: goto block_0x020b4d50; case 0x020b4d56: goto block_0x020b4d56; case 0x020b4d5c: goto block_0x020b4d5c; case 0x020b4d60: goto block_0x020b4d60; case 0x020b4d66: goto block_0x020b4d66; case 0x020b4d6a: goto block_0x020b4d6a; case 0x020b4d9a: goto block_0x020b4d9a; case 0x020b4dca: goto block_0x020b4dca; case 0x020b4dce: goto ret_0x020b4dce; }
                    if ((temp67 & 4294967294u)-0x020b4c32u < 0x1b6u) { throw JumpError("FUN_020B4C30", 0x020b4dce, temp67); }
                    var returnLR = ctx.R14;
                    IndirectJump(ctx, temp67);
                    TailJump(ctx, returnLR, saveLR);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((temp67 & 1u)<<5), 255);
            }
        }
    }
}
