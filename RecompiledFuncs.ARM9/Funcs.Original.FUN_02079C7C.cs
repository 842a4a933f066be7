/*
 * Looks up an entry in a table of 112-byte records at a fixed base, using R0 as the record number
 * and R1 as a halfword slot. It passes that slot's value to FUN_0208F184. If the call returns 542,
 * it scans slots 0 to 2 for the first nonzero value and records which slot it used in the record's
 * byte at offset 81 (0xFF when none is found). In that case it may also return -1, depending on a
 * byte from a second table indexed by a global word. Otherwise it copies a byte chosen through
 * offset 81 to a fixed address plus 2 and returns R0 unchanged. Return paths compare the popped
 * address with the caller's link register and either return normally, jump to a local label, or
 * dispatch through IndirectJump and TailJump.
 */
using System;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;
using LibRecomp;
using LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            public static void FUN_02079C7C(RecompContext ctx)
            {
                // Records entry at 0x02079C7C, the same address used for the first block note and
                // event check below.
                Recomp.NoteEntry(34053244u);
                // The caller's return address with bit 0 cleared. When a popped return address
                // equals this, it is an ordinary return to the caller rather than a jump
                // elsewhere.
                uint resumeThumbMask = (ctx.R14 & 4294967294u);
                // On a resumed run, each TakePendingResume tests one address inside this function
                // and jumps to the matching label. This skips the prologue so that the
                // four-register push is not repeated.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34053266u))
                    {
                        goto L0;
                    }
                    if (Recomp.TakePendingResume(34053284u))
                    {
                        goto L1;
                    }
                    if (Recomp.TakePendingResume(34053304u))
                    {
                        goto L2;
                    }
                    if (Recomp.TakePendingResume(34053306u))
                    {
                        goto L3;
                    }
                    if (Recomp.TakePendingResume(34053310u))
                    {
                        goto L4;
                    }
                    if (Recomp.TakePendingResume(34053336u))
                    {
                        goto L5;
                    }
                    if (Recomp.TakePendingResume(34053352u))
                    {
                        goto L6;
                    }
                }
                // Charges fetch cycles for the first run of instructions, then services scheduler
                // events once Cycles reaches NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(34053216u, 2, true) + CPUTiming.FetchCycles(34053248u, 9, true);
                Recomp.NoteBlock(ctx, 34053244u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34053244u);
                }
                // Pushes R3, R4, R5 and LR as a descending stack of four words, lowest address
                // first. SP is lowered only after all four stores are done.
                uint sp_var = ctx.R13;
                uint spAddr = sp_var - 16u;
                Memory.Write32(spAddr, ctx.R3);
                Memory.Write32(spAddr + 4, ctx.R4);
                Memory.Write32(spAddr + 8, ctx.R5);
                Memory.Write32(spAddr + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr, 4, true);
                ctx.R13 = (sp_var - 16u);
                ctx.R2 = ctx.R0;
                // 112 is the record size, and it stays in R4 so the later subtraction can turn it
                // into the 0xFF marker.
                ctx.R4 = 112u;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34053360u);
                ctx.R3 = 35261388u;
                uint tmp_var_8128 = (ctx.R4 * ctx.R2);
                ctx.R2 = tmp_var_8128;
                // R5 is the record address kept for the whole function. For example, R0 = 2 gives
                // base + 224.
                ctx.R5 = (ctx.R3 + ctx.R2);
                // Selects halfword slot R1 at record offset 42 + 2*R1. With R1 = 1, the load reads
                // R5 + 44.
                ctx.R0 = (ctx.R1 << 1);
                uint tmp_var_8130 = ctx.R5;
                uint tmp_var_8131 = ctx.R0;
                uint tmp_var_8129 = (tmp_var_8130 + tmp_var_8131);
                ctx.N = ((int)(tmp_var_8129) < 0);
                ctx.Z = (tmp_var_8129 == 0);
                ctx.C = (tmp_var_8129 < tmp_var_8130);
                ctx.V = ((int)((tmp_var_8130 ^ tmp_var_8129) & (tmp_var_8131 ^ tmp_var_8129)) < 0);
                ctx.R0 = tmp_var_8129;
                ctx.R0 = Loads.Halfword(ctx.R0 + 42u);
                Scheduler.Cycles += CPUTiming.JumpCycles(34140548u, true);
                // Return address is the resume point plus 1, so bit 0 marks Thumb state for the
                // callee's return.
                ctx.R14 = 34053267u;
                // The call site is recorded so an unwind can resume at L0. If unwinding continues
                // and TryResumeAt refuses, this function returns at once without popping its
                // frame.
                Recomp.PushActiveCall(34053266u);
                Funcs.FUN_0208F184(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding)
                {
                    if (!Recomp.TryResumeAt(34053266u))
                    {
                        return;
                    }
                }
                // R0 now holds the callee's result, compared here against 542.
                L0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34053248u, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34053364u);
                ctx.R1 = 542u;
                uint tmp_var_8132 = ctx.R0;
                uint tmp_var_8133 = ctx.R1;
                uint tmp_var_8134 = (tmp_var_8132 - tmp_var_8133);
                ctx.Z = (tmp_var_8134 == 0);
                // Any other result goes to L4. L4 repeats the same compare, which fails again
                // there, so control reaches L5.
                if(!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34053310u, true);
                    goto L4;
                }
                {
                    // R4 = 112 - 113 wraps to 0xFFFFFFFF, so byte 0xFF is stored at R5 + 81 before
                    // the slot scan starts with R2 = 0.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34053248u, 4, true) + CPUTiming.FetchCycles(34053280u, 2, true);
                    ctx.R1 = ctx.R5;
                    ctx.R4 = (ctx.R4 - 113u);
                    ctx.R1 = (ctx.R1 + 81u);
                    Memory.Write8(ctx.R1, (byte)(ctx.R4));
                    ctx.R2 = 0u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(34053306u, true);
                    goto L3;
                }
                // Loop body: reads slot R2 at R5 + 42 + 2*R2. A zero slot goes to L2 to try the
                // next index.
                L1:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34053280u, 5, true);
                Recomp.NoteBlock(ctx, 34053284u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 34053284u);
                }
                ctx.R1 = (ctx.R2 << 1);
                ctx.R1 = (ctx.R5 + ctx.R1);
                ctx.R1 = Loads.Halfword(ctx.R1 + 42u);
                uint tmp_var_8135 = ctx.R1;
                ctx.Z = (tmp_var_8135 == 0);
                if(ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34053304u, true);
                }
                else
                {
                    // The first nonzero slot becomes the new R0, and its index 0, 1 or 2 replaces
                    // the 0xFF byte at R5 + 81.
                    Scheduler.Cycles += CPUTiming.FetchCycles(34053280u, 5, true);
                    ctx.R0 = ctx.R1;
                    ctx.R1 = ctx.R5;
                    ctx.R1 = (ctx.R1 + 81u);
                    Memory.Write8(ctx.R1, (byte)(ctx.R2));
                    Scheduler.Cycles += CPUTiming.JumpCycles(34053310u, true);
                    goto L4;
                }
                L2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34053280u, 1, true);
                ctx.R2 = (ctx.R2 + 1u);
                // N != V after R2 - 3 means R2 < 3 as signed values. After index 2 fails, control
                // falls into L4 with R0 still 542 and offset 81 still 0xFF.
                L3:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34053280u, 2, true);
                uint tmp_var_8136 = ctx.R2;
                uint tmp_var_8138 = 3u;
                uint tmp_var_8137 = (tmp_var_8136 - tmp_var_8138);
                ctx.N = ((int)(tmp_var_8137) < 0);
                ctx.V = ((int)((tmp_var_8136 ^ tmp_var_8138) & (tmp_var_8136 ^ tmp_var_8137)) < 0);
                if (ctx.N != ctx.V)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34053284u, true);
                    goto L1;
                }
                // Shared test after the scan: a nonzero slot value differs from 542 and falls
                // through to L5.
                L4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(34053280u, 1, true) + CPUTiming.FetchCycles(34053312u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34053364u);
                ctx.R1 = 542u;
                uint tmp_var_8139 = ctx.R0;
                uint tmp_var_8140 = ctx.R1;
                uint tmp_var_8141 = (tmp_var_8139 - tmp_var_8140);
                ctx.Z = (tmp_var_8141 == 0);
                ctx.C = (tmp_var_8139 >= tmp_var_8140);
                ctx.V = ((int)((tmp_var_8139 ^ tmp_var_8140) & (tmp_var_8139 ^ tmp_var_8141)) < 0);
                if(!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(34053336u, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(34053312u, 1, true);
                    // Z is set on this path, so this test fails and the block below always runs.
                    if(!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(34053352u, true);
                        goto L6;
                    }
                    {
                        // Reads a word from a fixed address, multiplies it by 176, and reads a
                        // byte at a second base plus that product. For example, word 2 gives
                        // offset 352. A nonzero byte goes to L6 and returns -1, while zero falls
                        // into L5.
                        Scheduler.Cycles += CPUTiming.FetchCycles(34053312u, 9, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053368u);
                        ctx.R1 = 35282096u;
                        ctx.R2 = Loads.Word(ctx.R1);
                        ctx.R1 = 176u;
                        ctx.R3 = ctx.R2;
                        uint tmp_var_8142 = (ctx.R1 * ctx.R3);
                        ctx.R3 = tmp_var_8142;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34053372u);
                        ctx.R1 = 35282676u;
                        ctx.R1 = Memory.Read8(ctx.R1 + ctx.R3);
                        uint tmp_var_8143 = ctx.R1;
                        uint tmp_var_8144 = 0u;
                        uint tmp_var_8145 = (tmp_var_8143 - tmp_var_8144);
                        ctx.Z = (tmp_var_8145 == 0);
                        ctx.C = (tmp_var_8143 >= tmp_var_8144);
                        ctx.V = ((int)((tmp_var_8143 ^ tmp_var_8144) & (tmp_var_8143 ^ tmp_var_8145)) < 0);
                        if (!ctx.Z)
                        {
                            Scheduler.Cycles += CPUTiming.JumpCycles(34053352u, true);
                            goto L6;
                        }
                    }
                }
                // L5 reads offset 81 sign-extended and adds R5 + 78. Index k reads R5 + 78 + k,
                // and the 0xFF marker becomes -1, reading R5 + 77.
                L5:;
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34053312u, 4, true) + CPUTiming.FetchCycles(34053344u, 4, true);
                ctx.R1 = 81u;
                ctx.R1 = (uint)(sbyte)(Memory.Read8(ctx.R5 + ctx.R1));
                ctx.R1 = (ctx.R5 + ctx.R1);
                uint tmp_var_8146 = ctx.R1;
                uint tmp_var_8148 = 78u;
                uint tmp_var_8147 = (tmp_var_8146 + tmp_var_8148);
                ctx.N = ((int)(tmp_var_8147) < 0);
                ctx.Z = (tmp_var_8147 == 0);
                ctx.C = (tmp_var_8147 < tmp_var_8146);
                ctx.V = ((int)((tmp_var_8146 ^ tmp_var_8147) & (tmp_var_8148 ^ tmp_var_8147)) < 0);
                ctx.R1 = tmp_var_8147;
                ctx.R2 = Memory.Read8(ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(34053376u);
                ctx.R1 = 35276784u;
                // The chosen byte is written two bytes past a fixed address.
                Memory.Write8(ctx.R1 + 2, (byte)(ctx.R2));
                // Restores R3 to R5 and takes the saved LR as the return target. R0 is left as the
                // callee's result or the slot value found by the scan.
                uint sp_var_8149 = ctx.R13;
                uint spAddr_8150 = (sp_var_8149 + 0);
                ctx.R3 = Memory.Read32(spAddr_8150);
                ctx.R4 = Memory.Read32(spAddr_8150 + 4);
                ctx.R5 = Memory.Read32(spAddr_8150 + 8);
                uint dest = Memory.Read32(spAddr_8150 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr_8150, 4, false);
                ctx.R13 = (sp_var_8149 + 16);
                Scheduler.Cycles += CPUTiming.JumpCycles(dest, (dest & 1u) != 0u);
                // A return target other than the caller is matched against local labels first.
                if ((dest & 4294967294u) != resumeThumbMask)
                {
                    uint tmp_var_dest = (dest & 4294967294u);
                    if(tmp_var_dest > 34053306u)
                    {
                        if(tmp_var_dest == 34053310u)
                        {
                            goto L4;
                        }
                        if(tmp_var_dest == 34053336u)
                        {
                            goto L5;
                        }
                        if(tmp_var_dest == 34053352u)
                        {
                            goto L6;
                        }
                    }
                    else
                    {
                        if(tmp_var_dest == 34053284u)
                        {
                            goto L1;
                        }
                        if(tmp_var_dest == 34053304u)
                        {
                            goto L2;
                        }
                        if(tmp_var_dest == 34053306u)
                        {
                            goto L3;
                        }
                    }
                    // Targets inside this function's body that match no label raise JumpError. Any
                    // other target is run through IndirectJump, then TailJump continues with the
                    // caller's link register.
                    if ((dest & 4294967294u) - 0x2079C7Eu < 0x86u)
                        throw Recomp.JumpError("FUN_02079C7C", 34053350u, dest);
                    uint returnLR = ctx.R14;
                    Recomp.IndirectJump(ctx, dest);
                    Recomp.TailJump(ctx, returnLR, resumeThumbMask);
                }
                // Sets CPSR bit 5 (Thumb state) from bit 0 of the return address, so the caller
                // resumes in the mode its return address encodes.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (dest & 1u) << 5, 0xFF);
                return;
                // L6 returns -1: R0 = ~0 = 0xFFFFFFFF, which sets N and clears Z.
                L6:;
                uint dest_8155;
                uint tmp_var_dest_8157;
                // The loop repeats the pop when the popped address is L6 itself. A match with the
                // caller's address goes to L7 instead.
                do
                {
                    Scheduler.Cycles += 1L + CPUTiming.FetchCycles(34053344u, 3, true);
                    ctx.R0 = 0u;
                    uint tmp_var_8152 = ~(ctx.R0);
                    ctx.N = ((int)(tmp_var_8152) < 0);
                    ctx.Z = (tmp_var_8152 == 0);
                    ctx.R0 = tmp_var_8152;
                    uint sp_var_8153 = ctx.R13;
                    uint spAddr_8154 = (sp_var_8153 + 0);
                    ctx.R3 = Memory.Read32(spAddr_8154);
                    ctx.R4 = Memory.Read32(spAddr_8154 + 4);
                    ctx.R5 = Memory.Read32(spAddr_8154 + 8);
                    dest_8155 = Memory.Read32(spAddr_8154 + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(spAddr_8154, 4, false);
                    ctx.R13 = (sp_var_8153 + 16);
                    Scheduler.Cycles += CPUTiming.JumpCycles(dest_8155, (dest_8155 & 1u) != 0u);
                    if ((dest_8155 & 4294967294u) == resumeThumbMask)
                        goto L7;
                    tmp_var_dest_8157 = (dest_8155 & 4294967294u);
                    if(tmp_var_dest_8157 > 34053306u)
                    {
                        if(tmp_var_dest_8157 == 34053310u)
                        {
                            goto L4;
                        }
                        if(tmp_var_dest_8157 == 34053336u)
                        {
                            goto L5;
                        }
                    }
                    else
                    {
                        if(tmp_var_dest_8157 == 34053284u)
                        {
                            goto L1;
                        }
                        if(tmp_var_dest_8157 == 34053304u)
                        {
                            goto L2;
                        }
                        if(tmp_var_dest_8157 == 34053306u)
                        {
                            goto L3;
                        }
                    }
                } while(tmp_var_dest_8157 == 34053352u);
                // Same range check as the L5 return, reported with this return instruction's
                // address.
                if ((dest_8155 & 4294967294u) - 0x2079C7Eu < 0x86u)
                    throw Recomp.JumpError("FUN_02079C7C", 34053356u, dest_8155);
                uint returnLR_8156 = ctx.R14;
                Recomp.IndirectJump(ctx, dest_8155);
                Recomp.TailJump(ctx, returnLR_8156, resumeThumbMask);
                L7:;
                // Like the L5 return, copies bit 0 of the popped address into the CPSR Thumb bit
                // before returning.
                ctx.WriteCPSR(ctx.CPSR & 4294967263u | (dest_8155 & 1u) << 5, 0xFF);
                return;
            }
        }
    }
}
