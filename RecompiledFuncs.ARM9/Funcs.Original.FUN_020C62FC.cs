/*
 * Runs an ARM9 routine whose object address arrives in R0 and stays in R4 throughout, choosing
 * between two paths by the word at offset 132. When that word is nonzero, the word at offset 104
 * goes to FUN_020936EC. The field at 104 is then cleared, the byte at offset 100 is set to 1, and
 * 0 is returned. When the word at 132 is zero, a counter at offset 188 is raised by 2 and clamped
 * to 31. Reaching the clamp, or finding it there already, leads through FUN_020C4A70 and up to
 * three more calls to that same clear-and-return-0 ending, or else to a return of 1. Every exit
 * pops R4 and the return address from an 8-byte stack frame, and twelve labelled resume points let
 * a suspended run re-enter after a call or branch; each block charges its cost to the shared
 * scheduler cycle counter.
 */
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;

#pragma warning disable CS0164
#pragma warning disable CS0219

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Expects R0 to hold the object address and R14 the caller's return address, and needs
            /// 8 bytes of writable memory just below R13 for the saved registers.
            /// </summary>
            public static void FUN_020C62FC(RecompContext ctx)
            {
                Recomp.NoteEntry(34366204U);
                // Return address with bit 0 cleared; every exit compares the popped address with
                // it to choose between a plain return and a redirected jump.
                uint ret = ctx.R14 & 0xFFFFFFFE;
                // When a suspended run is resuming, the twelve TakePendingResume checks are tried
                // in order and the first match jumps straight to its label, bypassing the prologue
                // so the frame pushed earlier is reused; with no match, execution starts fresh.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(34366224U)) goto resume_0;
                    if (Recomp.TakePendingResume(34366236U)) goto resume_1;
                    if (Recomp.TakePendingResume(34366268U)) goto resume_2;
                    if (Recomp.TakePendingResume(34366272U)) goto resume_3;
                    if (Recomp.TakePendingResume(34366284U)) goto resume_4;
                    if (Recomp.TakePendingResume(34366292U)) goto resume_5;
                    if (Recomp.TakePendingResume(34366298U)) goto resume_6;
                    if (Recomp.TakePendingResume(34366310U)) goto resume_7;
                    if (Recomp.TakePendingResume(34366322U)) goto resume_8;
                    if (Recomp.TakePendingResume(34366328U)) goto resume_9;
                    if (Recomp.TakePendingResume(34366334U)) goto resume_10;
                    if (Recomp.TakePendingResume(34366346U)) goto resume_11;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366176U, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366208U, 5, true);
                Recomp.NoteBlock(ctx, 34366204U);
                // Block costs are charged first, so pending scheduler events are handled before
                // any register or memory change if the counter has reached the next event.
                if ((long)NTRModern.ARM9.Scheduler.Cycles >= (long)NTRModern.ARM9.Scheduler.NextEvent) Recomp.HandleEvents(ctx, 34366204U);
                // Pushes an 8-byte frame: R4 at the lower word and R14 at the upper word, the same
                // offsets every exit reads back.
                uint savR13_3 = ctx.R13 - 8;
                NTRModern.ARM9.Memory.Write32(savR13_3, ctx.R4);
                NTRModern.ARM9.Memory.Write32(savR13_3 + 4, ctx.R14);
                // The two back-to-back stores cost less than two separate ones, so the saving is
                // taken off the counter.
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(savR13_3, 2, true);
                ctx.R13 = ctx.R13 - 8;
                // From here on every field access is an offset from R4, the incoming object
                // address.
                ctx.R4 = ctx.R0;
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 132;
                // Reads the word at offset 132 and compares it with zero; a zero value skips the
                // whole first path and goes to the counter logic at resume_1.
                ctx.R1 = Loads.Word(ctx.R1);
                uint tmpCMPOP2 = ctx.R1;
                uint tmpCMPOP4 = 0;
                uint tmpCMPOP3 = tmpCMPOP2 - tmpCMPOP4;
                ctx.N = (int)tmpCMPOP3 < 0; ctx.Z = tmpCMPOP3 == 0; ctx.C = tmpCMPOP2 >= tmpCMPOP4; ctx.V = (((tmpCMPOP2 ^ tmpCMPOP4) & (tmpCMPOP2 ^ tmpCMPOP3)) >> 31) != 0;
                if(ctx.Z)
                {
                    // A taken branch charges the jump cost for its target instead of the fetch
                    // cost of the skipped block.
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34366236U, true);
                    goto resume_1;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366208U, 3, true);
                // The word at offset 104 is the only argument passed to FUN_020936EC.
                ctx.R0 = Loads.Word((ctx.R4 + 104) & ~(uint)0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34158316U, true);
                // R14 gets the call-site address with bit 0 set, and PushActiveCall records the
                // site so a suspension inside the callee can later re-enter at resume_0.
                ctx.R14 = 34366225U;
                Recomp.PushActiveCall(34366224U);
                FUN_020936EC(ctx);
                Recomp.PopActiveCall();
                // If the callee is unwinding a suspension and this site is not the resume target,
                // the routine returns at once without popping its frame.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366224U)) return;
                resume_0: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366208U, 6, true);
                NTRModern.ARM9.Scheduler.Cycles += 1;
                // R0 stays 0 through to the exit, so this path returns 0 after clearing offset 104
                // and setting the byte at offset 100 to 1.
                ctx.R0 = 0U;
                NTRModern.ARM9.Memory.Write32((ctx.R4 + 104) & ~(uint)0, ctx.R0);
                ctx.R1 = 1U;
                uint tmpLDRSTRV_1 = ctx.R4;
                uint tmpLDRSTRO_1 = 100;
                uint tmpLDRSTRA_1 = tmpLDRSTRV_1 + tmpLDRSTRO_1;
                ctx.N = ((int)tmpLDRSTRA_1 < 0); ctx.Z = tmpLDRSTRA_1 == 0; ctx.C = tmpLDRSTRA_1 < tmpLDRSTRV_1; ctx.V = (((tmpLDRSTRV_1 ^ tmpLDRSTRA_1) & (tmpLDRSTRO_1 ^ tmpLDRSTRA_1)) >> 31) != 0;
                // R4 briefly holds the field address; the pop just below restores the caller's R4.
                ctx.R4 = tmpLDRSTRA_1;
                NTRModern.ARM9.Memory.Write8(ctx.R4, (byte)ctx.R1);
                uint savR13_28 = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(savR13_28);
                uint tmpLDMLR = NTRModern.ARM9.Memory.Read32(savR13_28 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(savR13_28, 2, false);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmpLDMLR, (tmpLDMLR & 1U) != 0);
                // A popped address other than ret is first matched against this routine's own
                // branch targets and continues inside the method if it equals one of the five.
                if((tmpLDMLR & ~(uint)1) != ret)
                {
                    switch(tmpLDMLR & ~(uint)1)
                    {
                        case 34366236: goto resume_1;
                        case 34366272: goto resume_3;
                        case 34366292: goto resume_5;
                        case 34366328: goto resume_9;
                        case 34366346: goto resume_11;
                    }
                    // The unsigned subtraction wraps for addresses below 34366206, so only
                    // addresses from 34366206 to 34366355 throw; for example 34366300 gives 94,
                    // under 150, and throws, while any address outside that span is run through
                    // IndirectJump.
                    if ((tmpLDMLR & ~(uint)1) - 34366206u < 0x96u) throw Recomp.JumpError("FUN_020C62FC", 34366234U, tmpLDMLR);
                    {
                        // R14 is captured before IndirectJump runs so its pre-jump value can be
                        // handed to TailJump along with ret.
                        uint __savedLR = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpLDMLR);
                        Recomp.TailJump(ctx, __savedLR, ret);
                    }
                }
                // Replaces the CPSR Thumb bit (bit 5) with bit 0 of the return address.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~(1U << 5)) | ((tmpLDMLR & 0x1) << 5)), 0xFF);
                return;
                resume_1: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366208U, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366240U, 3, true);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 188;
                // Compares the counter at offset 188 with 31; only N and V are set because only
                // the signed greater-or-equal test reads them, and a counter already at 31 or more
                // goes straight to resume_5.
                ctx.R1 = Loads.Word(ctx.R1);
                uint tmpCMPOP6 = ctx.R1;
                uint tmpCMPOP8 = 0x1F;
                uint tmpCMPOP7 = tmpCMPOP6 - tmpCMPOP8;
                ctx.N = (int)tmpCMPOP7 < 0; ctx.V = (((tmpCMPOP6 ^ tmpCMPOP8) & (tmpCMPOP6 ^ tmpCMPOP7)) >> 31) != 0;
                if(ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34366292U, true);
                    goto resume_5;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366240U, 9, true);
                ctx.R1 = ctx.R4 + 188;
                ctx.R1 = Loads.Word(ctx.R1);
                ctx.R2 = ctx.R4 + 188;
                // The counter is raised by 2 and stored before the clamp, so it can briefly exceed
                // 31: 30 becomes 32 here and is overwritten with 31 at resume_3, while 27 becomes
                // 29 and stays.
                ctx.R1 = ctx.R1 + 2;
                NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R1);
                uint tmpCMPOP10 = ctx.R1;
                uint tmpCMPOP12 = 0x1F;
                uint tmpCMPOP11 = tmpCMPOP10 - tmpCMPOP12;
                ctx.N = (int)tmpCMPOP11 < 0; ctx.Z = tmpCMPOP11 == 0; ctx.C = tmpCMPOP10 >= tmpCMPOP12; ctx.V = (((tmpCMPOP10 ^ tmpCMPOP12) & (tmpCMPOP10 ^ tmpCMPOP11)) >> 31) != 0;
                // At 31 or above the counter is clamped at resume_3; below 31 the routine calls
                // FUN_020C4E14 and returns 1.
                if(ctx.N == ctx.V)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34366272U, true);
                    goto resume_3;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366240U, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34360852U, true);
                ctx.R14 = 34366269U;
                Recomp.PushActiveCall(34366268U);
                FUN_020C4E14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366268U)) return;
                resume_2: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366240U, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += 1;
                // R0 is set to 1, the value this exit returns.
                uint tmpMVN1 = 1U;
                ctx.N = ((int)tmpMVN1 < 0); ctx.Z = (tmpMVN1 == 0);
                ctx.R0 = tmpMVN1;
                uint savR13_60 = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(savR13_60);
                uint tmpLDMLR6 = NTRModern.ARM9.Memory.Read32(savR13_60 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(savR13_60, 2, false);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmpLDMLR6, (tmpLDMLR6 & 1U) != 0);
                // Same dispatch as the first exit; only the site address reported by JumpError
                // differs, identifying which exit threw.
                if((tmpLDMLR6 & ~(uint)1) != ret)
                {
                    switch(tmpLDMLR6 & ~(uint)1)
                    {
                        case 34366236: goto resume_1;
                        case 34366272: goto resume_3;
                        case 34366292: goto resume_5;
                        case 34366328: goto resume_9;
                        case 34366346: goto resume_11;
                    }
                    if ((tmpLDMLR6 & ~(uint)1) - 34366206u < 0x96u) throw Recomp.JumpError("FUN_020C62FC", 34366270U, tmpLDMLR6);
                    {
                        uint __savedLR = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpLDMLR6);
                        Recomp.TailJump(ctx, __savedLR, ret);
                    }
                }
                ctx.WriteCPSR((uint)((ctx.CPSR & ~(1U << 5)) | ((tmpLDMLR6 & 0x1) << 5)), 0xFF);
                return;
                resume_3: ;
                // Reached by the branch above, by a resume, or by a popped return address; stores
                // exactly 31 in the counter before calling FUN_020C4E14.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366272U, 6, true);
                ctx.R2 = ctx.R4;
                ctx.R1 = 31U;
                uint tmpLDRSTRV_7 = ctx.R2;
                uint tmpLDRSTRO_7 = 188;
                uint tmpLDRSTRA_7 = tmpLDRSTRV_7 + tmpLDRSTRO_7;
                ctx.N = ((int)tmpLDRSTRA_7 < 0); ctx.Z = tmpLDRSTRA_7 == 0; ctx.C = tmpLDRSTRA_7 < tmpLDRSTRV_7; ctx.V = (((tmpLDRSTRV_7 ^ tmpLDRSTRA_7) & (tmpLDRSTRO_7 ^ tmpLDRSTRA_7)) >> 31) != 0;
                ctx.R2 = tmpLDRSTRA_7;
                NTRModern.ARM9.Memory.Write32(ctx.R2, ctx.R1);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34360852U, true);
                ctx.R14 = 34366285U;
                Recomp.PushActiveCall(34366284U);
                FUN_020C4E14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366284U)) return;
                resume_4: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366272U, 4, true);
                // Charges the load of a fixed word constant that goes to FUN_020C49E8 in R1, with
                // the object address in R0.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.ReadWordCycles(34366352U);
                ctx.R1 = 34655604U;
                uint tmpLDRSTRV_11 = ctx.R4;
                uint tmpLDRSTRO_11 = 0;
                uint tmpLDRSTRA_11 = tmpLDRSTRV_11 + tmpLDRSTRO_11;
                ctx.N = ((int)tmpLDRSTRA_11 < 0); ctx.Z = tmpLDRSTRA_11 == 0; ctx.C = tmpLDRSTRA_11 < tmpLDRSTRV_11; ctx.V = (((tmpLDRSTRV_11 ^ tmpLDRSTRA_11) & (tmpLDRSTRO_11 ^ tmpLDRSTRA_11)) >> 31) != 0;
                ctx.R0 = tmpLDRSTRA_11;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34359784U, true);
                ctx.R14 = 34366293U;
                Recomp.PushActiveCall(34366292U);
                FUN_020C49E8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366292U)) return;
                resume_5: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366272U, 3, true);
                // FUN_020C4A70 receives the object address; the flags from this add are
                // overwritten by the compare on its result.
                uint tmpADDS1 = ctx.R4;
                uint tmpADDO1 = 0;
                uint tmpADDV1 = tmpADDS1 + tmpADDO1;
                ctx.N = ((int)tmpADDV1 < 0); ctx.Z = tmpADDV1 == 0; ctx.C = tmpADDV1 < tmpADDS1; ctx.V = (((tmpADDS1 ^ tmpADDV1) & (tmpADDO1 ^ tmpADDV1)) >> 31) != 0;
                ctx.R0 = tmpADDV1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34359920U, true);
                ctx.R14 = 34366299U;
                Recomp.PushActiveCall(34366298U);
                FUN_020C4A70(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366298U)) return;
                resume_6: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366272U, 2, true);
                uint tmpCMP2 = ctx.R0;
                uint tmpCMPOP16 = 0;
                uint tmpCMPOP15 = tmpCMP2 - tmpCMPOP16;
                ctx.N = (int)tmpCMPOP15 < 0; ctx.Z = tmpCMPOP15 == 0; ctx.C = tmpCMP2 >= tmpCMPOP16; ctx.V = (((tmpCMP2 ^ tmpCMPOP16) & (tmpCMP2 ^ tmpCMPOP15)) >> 31) != 0;
                // A zero result from FUN_020C4A70 goes to resume_11, which returns 1 and leaves
                // offsets 104 and 100 untouched.
                if(ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34366346U, true);
                    goto resume_11;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366272U, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366304U, 3, true);
                // Reads the byte at offset 7 of the memory that the offset-104 word addresses and
                // passes it to FUN_02098988.
                ctx.R0 = Loads.Word((ctx.R4 + 104) & ~(uint)0);
                uint _addr_15 = ctx.R0 + 7;
                ctx.R0 = NTRModern.ARM9.Memory.Read8(_addr_15);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34179464U, true);
                ctx.R14 = 34366311U;
                Recomp.PushActiveCall(34366310U);
                FUN_02098988(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366310U)) return;
                resume_7: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366304U, 2, true);
                uint tmpCMP4 = ctx.R0;
                uint tmpCMPOP20 = 0;
                uint tmpCMPOP19 = tmpCMP4 - tmpCMPOP20;
                ctx.N = (int)tmpCMPOP19 < 0; ctx.Z = tmpCMPOP19 == 0; ctx.C = tmpCMP4 >= tmpCMPOP20; ctx.V = (((tmpCMP4 ^ tmpCMPOP20) & (tmpCMP4 ^ tmpCMPOP19)) >> 31) != 0;
                // A zero result skips FUN_02092380 and FUN_020A2284, but resume_9 still passes the
                // offset-104 word to FUN_020936EC.
                if(ctx.Z)
                {
                    NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34366328U, true);
                    goto resume_9;
                }
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366304U, 4, true);
                // FUN_02092380 gets 0 in R0 and the offset-104 word in R1.
                ctx.R1 = Loads.Word((ctx.R4 + 104) & ~(uint)0);
                uint tmpMOV1 = 0;
                ctx.N = (int)tmpMOV1 < 0; ctx.Z = (tmpMOV1 == 0);
                ctx.R0 = tmpMOV1;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34153344U, true);
                ctx.R14 = 34366323U;
                Recomp.PushActiveCall(34366322U);
                FUN_02092380(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366322U)) return;
                resume_8: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366304U, 3, true);
                // The offset-104 word is read from memory again for each call instead of being
                // kept in a register.
                ctx.R0 = Loads.Word((ctx.R4 + 104) & ~(uint)0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34218628U, true);
                ctx.R14 = 34366329U;
                Recomp.PushActiveCall(34366328U);
                FUN_020A2284(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366328U)) return;
                resume_9: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366304U, 3, true);
                // Same call as on the first path, after which this path ends the same way.
                ctx.R0 = Loads.Word((ctx.R4 + 104) & ~(uint)0);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(34158316U, true);
                ctx.R14 = 34366335U;
                Recomp.PushActiveCall(34366334U);
                FUN_020936EC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34366334U)) return;
                resume_10: ;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366304U, 1, true);
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366336U, 5, true);
                NTRModern.ARM9.Scheduler.Cycles += 1;
                // As on the first path, clears offset 104, sets the byte at offset 100 to 1 and
                // returns 0 in R0.
                ctx.R0 = 0U;
                NTRModern.ARM9.Memory.Write32((ctx.R4 + 104) & ~(uint)0, ctx.R0);
                ctx.R1 = 1U;
                uint tmpLDRSTRV_18 = ctx.R4;
                uint tmpLDRSTRO_18 = 100;
                uint tmpLDRSTRA_18 = tmpLDRSTRV_18 + tmpLDRSTRO_18;
                ctx.N = ((int)tmpLDRSTRA_18 < 0); ctx.Z = tmpLDRSTRA_18 == 0; ctx.C = tmpLDRSTRA_18 < tmpLDRSTRV_18; ctx.V = (((tmpLDRSTRV_18 ^ tmpLDRSTRA_18) & (tmpLDRSTRO_18 ^ tmpLDRSTRA_18)) >> 31) != 0;
                ctx.R4 = tmpLDRSTRA_18;
                NTRModern.ARM9.Memory.Write8(ctx.R4, (byte)ctx.R1);
                uint savR13_101 = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(savR13_101);
                uint tmpLDMLR19 = NTRModern.ARM9.Memory.Read32(savR13_101 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(savR13_101, 2, false);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmpLDMLR19, (tmpLDMLR19 & 1U) != 0);
                // Popped addresses are dispatched as at the other exits, with 34366344 reported if
                // the address falls inside the routine's span.
                if((tmpLDMLR19 & ~(uint)1) != ret)
                {
                    switch(tmpLDMLR19 & ~(uint)1)
                    {
                        case 34366236: goto resume_1;
                        case 34366272: goto resume_3;
                        case 34366292: goto resume_5;
                        case 34366328: goto resume_9;
                        case 34366346: goto resume_11;
                    }
                    if ((tmpLDMLR19 & ~(uint)1) - 34366206u < 0x96u) throw Recomp.JumpError("FUN_020C62FC", 34366344U, tmpLDMLR19);
                    {
                        uint __savedLR = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpLDMLR19);
                        Recomp.TailJump(ctx, __savedLR, ret);
                    }
                }
                ctx.WriteCPSR((uint)((ctx.CPSR & ~(1U << 5)) | ((tmpLDMLR19 & 0x1) << 5)), 0xFF);
                return;
                resume_11: ;
                // Returns 1 in R0 after restoring R4; reached only when FUN_020C4A70 returned
                // zero.
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.FetchCycles(34366336U, 2, true);
                NTRModern.ARM9.Scheduler.Cycles += 1;
                uint tmpMVN2 = 1U;
                ctx.N = ((int)tmpMVN2 < 0); ctx.Z = (tmpMVN2 == 0);
                ctx.R0 = tmpMVN2;
                uint savR13_131 = ctx.R13;
                ctx.R4 = NTRModern.ARM9.Memory.Read32(savR13_131);
                uint tmpLDMLR30 = NTRModern.ARM9.Memory.Read32(savR13_131 + 4);
                NTRModern.ARM9.Scheduler.Cycles -= CPUTiming.SequentialSaving(savR13_131, 2, false);
                ctx.R13 = ctx.R13 + 8;
                NTRModern.ARM9.Scheduler.Cycles += CPUTiming.JumpCycles(tmpLDMLR30, (tmpLDMLR30 & 1U) != 0);
                if((tmpLDMLR30 & ~(uint)1) != ret)
                {
                    switch(tmpLDMLR30 & ~(uint)1)
                    {
                        case 34366236: goto resume_1;
                        case 34366272: goto resume_3;
                        case 34366292: goto resume_5;
                        case 34366328: goto resume_9;
                        case 34366346: goto resume_11;
                    }
                    // Out-of-range checks match the other exits, with 34366348 reported as the
                    // failing site.
                    if ((tmpLDMLR30 & ~(uint)1) - 34366206u < 0x96u) throw Recomp.JumpError("FUN_020C62FC", 34366348U, tmpLDMLR30);
                    {
                        uint __savedLR = ctx.R14;
                        Recomp.IndirectJump(ctx, tmpLDMLR30);
                        Recomp.TailJump(ctx, __savedLR, ret);
                    }
                }
                // This exit has no explicit return statement; the method simply ends after the
                // CPSR update.
                ctx.WriteCPSR((uint)((ctx.CPSR & ~(1U << 5)) | ((tmpLDMLR30 & 0x1) << 5)), 0xFF);
            }
        }
    }
}
