/*
 * Three Thumb-state routines are replayed against a shared RecompContext. Each guest instruction
 * becomes register, flag and memory updates, and its timing is added to Scheduler.Cycles.
 * FUN_020D9FDC passes R0 to FUN_020D8F30 and hands the same R0 back. FUN_020D9FE8 zeroes the first
 * word of three 48-byte records at 0x0227e1a8. FUN_020DA004 takes an index, stores a pair returned
 * by FUN_020043AC, and, when the matching record's first word is nonzero, calls a handler chosen
 * by that word. It then makes a fixed series of calls on that record and stores the index into the
 * record's first word. Pending-resume checks let each routine be re-entered at set addresses, and
 * after each call an unwind that cannot resume there returns at once.
 */
#pragma warning disable CA1831
#pragma warning disable CA1854
#pragma warning disable CA2011
#pragma warning disable CA2014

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
            /// Saves R4 and LR on the guest stack and keeps R0 in R4 across the call to
            /// FUN_020D8F30, then copies R4 back to R0. The caller therefore gets its own argument
            /// back, whatever the callee left in R0.
            /// </summary>
            public static void FUN_020D9FDC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020d9fdc); // FUN_020D9FDC
                {
                    // _ra is the caller's return address with the Thumb bit cleared. The address
                    // popped at the end is compared with it to tell a normal return from a
                    // redirected one.
                    var _ra = ctx.R14 & ~1u;
                    // When a resume is pending for 0x020d9fe4, the address just after the call,
                    // the prologue and the call are skipped and execution continues from the
                    // registers already in ctx.
                    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020d9fe4))
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9fc0, 2, true) + CPUTiming.FetchCycles(0x020d9fe0, 2, true);
                        Recomp.NoteBlock(ctx, 0x020d9fdc);
                        // Scheduler events are serviced before the block runs once the cycle count
                        // has reached NextEvent.
                        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020d9fdc); }
                        var sp = ctx.R13;
                        // Push of R4 and LR: R4 goes to the lower address and LR 4 bytes above it.
                        // The subtraction below takes back the sequential-access saving for the
                        // two-word store.
                        uint __t0 = sp - 8u;
                        Memory.Write32(__t0, ctx.R4);
                        Memory.Write32(__t0+4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__t0, 2, true);
                        ctx.R13 = sp - 8u;
                        var rn = ctx.R0;
                        var shifter_operand = 0u;
                        // Adding zero copies R0 into R4 and sets flags. N and Z follow the value,
                        // while C and V always come out clear because x + 0 cannot wrap.
                        var result = ((uint)((int)rn + (int)shifter_operand));
                        ctx.N = (int)result < 0;
                        ctx.Z = result == 0;
                        ctx.C = (result < rn);
                        ctx.V = (int)(((rn ^ (uint)result) & (shifter_operand ^ (uint)result)) ) < 0;
                        ctx.R4 = result;
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020d8f30, true);
                        // Bit 0 of 0x020d9fe5 marks a Thumb-state return to 0x020d9fe4.
                        ctx.R14 = 0x020d9fe5;
                        Recomp.PushActiveCall(0x020d9fe4);
                        FUN_020D8F30(ctx);
                        Recomp.PopActiveCall();
                        // An unwind that cannot resume at 0x020d9fe4 makes this method return at
                        // once, leaving the epilogue unrun.
                        if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020d9fe4)) return;
                    }
                    Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020d9fe0, 2, true));
                    // R4 still holds the original argument here, and adding zero moves it into R0
                    // as the return value.
                    var rn1 = ctx.R4;
                    var shifter_operand1 = 0u;
                    var result1 = ((uint)((int)rn1 + (int)shifter_operand1));
                    ctx.N = (int)result1 < 0;
                    ctx.Z = result1 == 0;
                    ctx.C = (result1 < rn1);
                    ctx.V = (int)(((rn1 ^ (uint)result1) & (shifter_operand1 ^ (uint)result1)) ) < 0;
                    ctx.R0 = result1;
                    var rn2 = ctx.R13;
                    var usp = rn2;
                    // Pop of R4 and the return address from the two words pushed in the prologue;
                    // SP then moves back up by 8.
                    ctx.R4 = Memory.Read32(usp);
                    var t1 = Memory.Read32(usp+4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(usp, 2, false);
                    ctx.R13 = rn2+8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t1, (t1 & 1)!=0);
                    // A popped address other than _ra means a return elsewhere. An address inside
                    // this routine (0x020d9fde up to 0x020d9fe7) cannot be entered mid-body and
                    // raises JumpError. Any other address goes through IndirectJump and then
                    // TailJump with the saved R14.
                    if((t1 & ~1u) != _ra)
                    {
                        if((t1 & ~1u) >= 0x020d9fde && (t1 & ~1u) < 0x020d9fe8) throw Recomp.JumpError("FUN_020D9FDC", 0x020d9fe6, t1);
                        var ra_save = ctx.R14;
                        Recomp.IndirectJump(ctx, t1);
                        Recomp.TailJump(ctx, ra_save, _ra);
                    }
                    // Bit 5 of CPSR is the Thumb state bit. The mask clears only that bit, and it
                    // is refilled from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t1 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Zeroes the first word of three consecutive 48-byte records starting at 0x0227e1a8,
            /// then returns with R4 restored from the stack.
            /// </summary>
            public static void FUN_020D9FE8(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020d9fe8); // FUN_020D9FE8
                {
                    var _ra = ctx.R14 & ~1u;
                    // Resuming at 0x020d9ff2, the loop head, skips the setup, so the loop runs on
                    // whatever R0, R1, R3 and R4 hold in ctx.
                    if (!Recomp.HasPendingResume || !Recomp.TakePendingResume(0x020d9ff2))
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9fe0, 5, true);
                        Recomp.NoteBlock(ctx, 0x020d9fe8);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020d9fe8); }
                        var sp = ctx.R13;
                        uint __t2 = sp - 8u;
                        Memory.Write32(__t2, ctx.R4);
                        Memory.Write32(__t2+4, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__t2, 2, true);
                        ctx.R13 = sp - 8u;
                        // R4 is the record index, R1 the base address loaded from the literal at
                        // 0x020da000, R3 the zero to store and R0 the 48-byte record size.
                        ctx.R4 = 0u;
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020da000);
                        ctx.R1 = 0x0227e1a8u;
                        ctx.R3 = ctx.R4;
                        ctx.R0 = 48u;
                    }
                    while (true)
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020d9fe0, 6, true);
                        Recomp.NoteBlock(ctx, 0x020d9ff2);
                        if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020d9ff2); }
                        ctx.R2 = ctx.R4;
                        // R2 = index * 48 is taken before the increment, so each store hits the
                        // record for the old index.
                        ctx.R2 = (ctx.R0 * ctx.R2);
                        ctx.R4++;
                        Memory.Write32(ctx.R1 + ctx.R2, ctx.R3);
                        var rn1 = ctx.R4;
                        var shifter_operand1 = 3u;
                        // Compare with 3: C is set when R4 >= 3 unsigned, and with C clear the
                        // loop repeats. Trace: the stores land at 0x0227e1a8, 0x0227e1d8 and
                        // 0x0227e208; after the third, R4 is 3, C becomes set and the loop ends.
                        var result1 = ((uint)((int)rn1 - (int)shifter_operand1));
                        ctx.N = (int)result1 < 0;
                        ctx.Z = result1 == 0;
                        ctx.C = rn1 >= shifter_operand1;
                        ctx.V = (int)(((rn1 ^ shifter_operand1) & (rn1 ^ (uint)result1))) < 0;
                        if (!ctx.C)
                        {
                            // Only the taken branch back to 0x020d9ff2 costs jump cycles; the loop
                            // itself continues through while (true).
                            Scheduler.Cycles += CPUTiming.JumpCycles(0x020d9ff2, true);
                        }
                        else
                        {
                        Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020d9fe0, 1, true));
                        var rn2 = ctx.R13;
                        var usp = rn2;
                        ctx.R4 = Memory.Read32(usp);
                        var t3 = Memory.Read32(usp+4);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(usp, 2, false);
                        ctx.R13 = rn2+8;
                        Scheduler.Cycles += CPUTiming.JumpCycles(t3, (t3 & 1)!=0);
                        if((t3 & ~1u) != _ra)
                        {
                            // A popped address equal to the loop head runs the loop body again
                            // with the restored registers. Other addresses from 0x020d9fea up to
                            // 0x020da003 raise JumpError.
                            if((t3 & ~1u) == 0x020d9ff2) { continue; }
                            if((t3 & ~1u) >= 0x020d9fea && (t3 & ~1u) < 0x020da004) throw Recomp.JumpError("FUN_020D9FE8", 0x020d9ffe, t3);
                            var ra_save = ctx.R14;
                            Recomp.IndirectJump(ctx, t3);
                            Recomp.TailJump(ctx, ra_save, _ra);
                        }
                        // Reached only when the popped address equals _ra, which is the normal
                        // return.
                        break;
                    }
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
            /// <summary>
            /// Takes an index in R0. It works on the 16-byte entry at 0x020f9d2c + index * 16, held
            /// in R5, and on the 48-byte record at 0x0227e1a8 + 48 * (entry word 0), held in R4.
            /// </summary>
            public static void FUN_020DA004(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020da004); // FUN_020DA004
                {
                    var _ra = ctx.R14 & ~1u;
                    // Nine resume points, each just after a call, let an unwind re-enter the body
                    // where it left off. The code after each label reads R4, R5 and the argument
                    // at [SP] without setting them again.
                    if (Recomp.HasPendingResume)
                    {
                        if (Recomp.TakePendingResume(0x020da01e))
                        {
                            goto label_020da01e;
                        }
                        if (Recomp.TakePendingResume(0x020da042))
                        {
                            goto label_020da042;
                        }
                        if (Recomp.TakePendingResume(0x020da048))
                        {
                            goto label_020da048;
                        }
                        if (Recomp.TakePendingResume(0x020da04e))
                        {
                            goto label_020da04e;
                        }
                        if (Recomp.TakePendingResume(0x020da054))
                        {
                            goto label_020da054;
                        }
                        if (Recomp.TakePendingResume(0x020da05e))
                        {
                            goto label_020da05e;
                        }
                        if (Recomp.TakePendingResume(0x020da064))
                        {
                            goto label_020da064;
                        }
                        if (Recomp.TakePendingResume(0x020da06a))
                        {
                            goto label_020da06a;
                        }
                        if (Recomp.TakePendingResume(0x020da06e))
                        {
                            goto label_020da06e;
                        }
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da000, 13, true);
                    Recomp.NoteBlock(ctx, 0x020da004);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) { Recomp.HandleEvents(ctx, 0x020da004); }
                    var sp = ctx.R13;
                    // Push of R3-R7 and LR as six words, 24 bytes, with R3 at the lowest address.
                    uint __t3 = sp - 24u;
                    Memory.Write32(__t3, ctx.R3);
                    Memory.Write32(__t3+4, ctx.R4);
                    Memory.Write32(__t3+8, ctx.R5);
                    Memory.Write32(__t3+12, ctx.R6);
                    Memory.Write32(__t3+16, ctx.R7);
                    Memory.Write32(__t3+20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(__t3, 6, true);
                    ctx.R13 = sp - 24u;
                    // The argument overwrites the saved-R3 slot at [SP]. It is read back at the
                    // end and stored in the record, and the final pop loads it into R3.
                    Memory.Write32(ctx.R13, ctx.R0);
                    // Index * 16 is the entry offset; for example, index 2 gives 32 and the entry
                    // at 0x020f9d4c.
                    ctx.R6 = ctx.R0 << 4;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020da074);
                    ctx.R0 = 0x020f9d2cu;
                    ctx.R1 = Loads.Word(ctx.R0 + ctx.R6);
                    ctx.R5 = ctx.R0 + ctx.R6;
                    ctx.R0 = 48u;
                    ctx.R7 = ctx.R1;
                    // R7 = entry word 0 * 48 picks a record; a word of 1 gives offset 48 and the
                    // record at 0x0227e1d8.
                    ctx.R7 = (ctx.R0 * ctx.R7);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020da078);
                    ctx.R0 = 0x0227e1a8u;
                    var rn = ctx.R0;
                    var shifter_operand = ctx.R7;
                    var result = rn + (uint)shifter_operand;
                    ctx.N = (int)result < 0;
                    ctx.Z = result == 0;
                    ctx.C = (result < rn);
                    ctx.V = (int)(((rn ^ (uint)result) & (shifter_operand ^ (uint)result)) ) < 0;
                    ctx.R4 = result;
                    // At this call R0 still holds the base 0x0227e1a8 and R1 holds entry word 0.
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020043ac, true);
                    ctx.R14 = 0x020da01f;
                    Recomp.PushActiveCall(0x020da01e);
                    FUN_020043AC(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da01e)) return;
label_020da01e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da000, 1, true) + CPUTiming.FetchCycles(0x020da020, 13, true);
                    // FUN_020043AC's R0 and R1 are kept as a pair: R0 goes through R12 into R6,
                    // and R1 moves into R0.
                    ctx.R12 = ctx.R0;
                    ctx.R0 = ctx.R1;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020da074);
                    ctx.R1 = 0x020f9d2cu;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020da07c);
                    ctx.R3 = 0x0227e190u;
                    ctx.R1 = Loads.Word(ctx.R1 + ctx.R6);
                    ctx.R6 = ctx.R12;
                    // Entry word 0 * 8 indexes 8-byte pairs at 0x0227e190, taking the returned R0
                    // first and R1 second. For word 0 equal to 1, the pair lands at 0x0227e198.
                    ctx.R2 = ctx.R1 << 3;
                    ctx.R1 = ctx.R3 + ctx.R2;
                    Memory.Write32(ctx.R3 + ctx.R2, ctx.R6);
                    Memory.Write32(ctx.R1 + 4, ctx.R0);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020da078);
                    ctx.R0 = 0x0227e1a8u;
                    // Reads the record's first word, which FUN_020D9FE8 zeroes and this method
                    // sets to its argument at the end. Zero branches to label_020da054, skipping
                    // the handler call and the three calls after it.
                    ctx.R0 = Loads.Word(ctx.R0 + ctx.R7);
                    var rn1 = ctx.R0;
                    var shifter_operand1 = 0u;
                    var result1 = ((uint)((int)rn1 - (int)shifter_operand1));
                    ctx.Z = result1 == 0;
                    ctx.V = (int)(((rn1 ^ shifter_operand1) & (rn1 ^ (uint)result1))) < 0;
                    if (ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020da054, true);
                        goto label_020da054;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da020, 3, true) + CPUTiming.FetchCycles(0x020da040, 1, true);
                    // The shift by 4 leaves C holding bit 28, the last bit shifted out. The stored
                    // value indexes the same 16-byte table, and 0x020f9d38 = 0x020f9d2c + 12, so
                    // R0 becomes word 3 of the entry named by the record's earlier value.
                    var rn2 = ctx.R0 << 4;
                    ctx.N = (int)rn2 < 0;
                    ctx.Z = rn2 == 0;
                    ctx.C = (ctx.R0 & 0x10000000u) != 0;
                    ctx.R1 = rn2;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020da080);
                    ctx.R0 = 0x020f9d38u;
                    ctx.R0 = Loads.Word(ctx.R0 + ctx.R1);
                    var t4 = ctx.R0;
                    ctx.R14 = 0x020da043;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t4, (t4 & 1)!=0);
                    ctx.R14 = 0x020da043;
                    // Calls that word as a function through LookupFunc, with R14 set to the Thumb
                    // return address 0x020da043.
                    Recomp.LookupFunc(t4).Invoke(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da042)) return;
label_020da042:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da040, 3, true);
                    // The next three calls each get R0 = record address + 4, rebuilt from R4
                    // before every call.
                    var rn3 = ctx.R4;
                    var shifter_operand2 = 4u;
                    var result2 = rn3 + shifter_operand2;
                    ctx.N = (int)result2 < 0;
                    ctx.Z = result2 == 0;
                    ctx.C = (result2 < rn3);
                    ctx.V = (int)(((rn3 ^ (uint)result2) & (shifter_operand2 ^ (uint)result2)) ) < 0;
                    ctx.R0 = result2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020071a4, true);
                    ctx.R14 = 0x020da049;
                    Recomp.PushActiveCall(0x020da048);
                    FUN_020071A4(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da048)) return;
label_020da048:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da040, 3, true);
                    var rn4 = ctx.R4;
                    var shifter_operand3 = 4u;
                    var result3 = rn4 + shifter_operand3;
                    ctx.N = (int)result3 < 0;
                    ctx.Z = result3 == 0;
                    ctx.C = (result3 < rn4);
                    ctx.V = (int)(((rn4 ^ (uint)result3) & (shifter_operand3 ^ (uint)result3)) ) < 0;
                    ctx.R0 = result3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007248, true);
                    ctx.R14 = 0x020da04f;
                    Recomp.PushActiveCall(0x020da04e);
                    FUN_02007248(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da04e)) return;
label_020da04e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da040, 3, true);
                    var rn5 = ctx.R4;
                    var shifter_operand4 = 4u;
                    var result4 = rn5 + shifter_operand4;
                    ctx.N = (int)result4 < 0;
                    ctx.Z = result4 == 0;
                    ctx.C = (result4 < rn5);
                    ctx.V = (int)(((rn5 ^ (uint)result4) & (shifter_operand4 ^ (uint)result4)) ) < 0;
                    ctx.R0 = result4;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006f20, true);
                    ctx.R14 = 0x020da055;
                    Recomp.PushActiveCall(0x020da054);
                    FUN_02006F20(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da054)) return;
label_020da054:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da040, 5, true);
                    // R2 gets word 1 of the current entry and R1 is set to zero; the move sets N
                    // clear and Z set. FUN_02006F60 is then called on record + 4.
                    ctx.R2 = Loads.Word(ctx.R5 + 4);
                    var rn6 = ctx.R4;
                    var shifter_operand5 = 4u;
                    var result5 = rn6 + shifter_operand5;
                    ctx.C = (result5 < rn6);
                    ctx.V = (int)(((rn6 ^ (uint)result5) & (shifter_operand5 ^ (uint)result5)) ) < 0;
                    ctx.R0 = result5;
                    var shifter_operand6 = 0u;
                    ctx.N = (int)shifter_operand6 < 0;
                    ctx.Z = shifter_operand6 == 0;
                    ctx.R1 = shifter_operand6;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02006f60, true);
                    ctx.R14 = 0x020da05f;
                    Recomp.PushActiveCall(0x020da05e);
                    FUN_02006F60(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da05e)) return;
label_020da05e:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da040, 1, true) + CPUTiming.FetchCycles(0x020da060, 2, true);
                    // FUN_02007050 and then FUN_02007110 are called on record + 4, in that order.
                    var rn7 = ctx.R4;
                    var shifter_operand7 = 4u;
                    var result7 = rn7 + shifter_operand7;
                    ctx.N = (int)result7 < 0;
                    ctx.Z = result7 == 0;
                    ctx.C = (result7 < rn7);
                    ctx.V = (int)(((rn7 ^ (uint)result7) & (shifter_operand7 ^ (uint)result7)) ) < 0;
                    ctx.R0 = result7;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007050, true);
                    ctx.R14 = 0x020da065;
                    Recomp.PushActiveCall(0x020da064);
                    FUN_02007050(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da064)) return;
label_020da064:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da060, 3, true);
                    var rn8 = ctx.R4;
                    var shifter_operand8 = 4u;
                    var result8 = rn8 + shifter_operand8;
                    ctx.N = (int)result8 < 0;
                    ctx.Z = result8 == 0;
                    ctx.C = (result8 < rn8);
                    ctx.V = (int)(((rn8 ^ (uint)result8) & (shifter_operand8 ^ (uint)result8)) ) < 0;
                    ctx.R0 = result8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02007110, true);
                    ctx.R14 = 0x020da06b;
                    Recomp.PushActiveCall(0x020da06a);
                    FUN_02007110(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da06a)) return;
label_020da06a:
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020da060, 2, true);
                    // Word 2 of the current entry is loaded into R0 and called through LookupFunc,
                    // so the target also finds its own address in R0.
                    ctx.R0 = Loads.Word(ctx.R5 + 8);
                    var t5 = ctx.R0;
                    ctx.R14 = 0x020da06f;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t5, (t5 & 1)!=0);
                    ctx.R14 = 0x020da06f;
                    Recomp.LookupFunc(t5).Invoke(ctx);
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020da06e)) return;
label_020da06e:
                    uint t6;
                    do
                    {
                        Scheduler.Cycles += (1 + CPUTiming.FetchCycles(0x020da060, 3, true));
                        // The argument saved at [SP] goes into the record's first word. A later
                        // call reaching this record then reads it to pick the word-3 handler.
                        ctx.R0 = Loads.Word(ctx.R13);
                        Memory.Write32(ctx.R4, ctx.R0);
                        var rn_55 = ctx.R13;
                        var usp = rn_55;
                        // Pop of all six words; R3 comes back as the argument because its slot was
                        // overwritten, and SP moves up by 24.
                        ctx.R3 = Memory.Read32(usp);
                        ctx.R4 = Memory.Read32(usp+4);
                        ctx.R5 = Memory.Read32(usp+8);
                        ctx.R6 = Memory.Read32(usp+12);
                        ctx.R7 = Memory.Read32(usp+16);
                        t6 = Memory.Read32(usp+20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(usp, 6, false);
                        ctx.R13 = rn_55+24;
                        Scheduler.Cycles += CPUTiming.JumpCycles(t6, (t6 & 1)!=0);
                        // A popped address equal to _ra is the normal return. 0x020da042 and
                        // 0x020da054 re-enter those labels, and 0x020da06e repeats this epilogue.
                        // Other addresses from 0x020da006 up to 0x020da083 raise JumpError, and
                        // anything else goes through IndirectJump and TailJump.
                        if((t6 & ~1u) == _ra) goto label_exit;
                        switch(t6 & ~1u)
                        {
                            case 0x020da042: goto label_020da042;
                            case 0x020da054: goto label_020da054;
                            default: break;
                        }
                    } while((t6 & ~1u) == 0x020da06e);
                    if((t6 & ~1u) >= 0x020da006 && (t6 & ~1u) < 0x020da084) throw Recomp.JumpError("FUN_020DA004", 0x020da072, t6);
                    var ra_save = ctx.R14;
                    Recomp.IndirectJump(ctx, t6);
                    Recomp.TailJump(ctx, ra_save, _ra);
label_exit:
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t6 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
