/*
 * Runs a Thumb routine against the emulated register context: it takes a destination address in R0
 * and a 64-bit value in R1:R2, calls a series of helper routines on that value, and writes results
 * into bytes at the destination. Control is a loop over a switch keyed by the emulated program
 * counter, where each case is one block that charges fetch and jump cycles to the scheduler and
 * sets pc to its successor. The local helpers Call and Return model branch-with-link and the final
 * pop of r3-r7 and pc, and both can end the method early when a callee unwinds or control leaves.
 * A pending resume can start the loop at any listed block instead of the entry, so every block
 * reads its inputs from ctx and memory rather than from C# locals. The 96-byte stack area reserved
 * on entry holds words shared between blocks, and each of the three exits releases it before
 * Return pops the saved registers.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern;
using NTRModern.ARM9;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// On entry R0 is the destination address and R1:R2 the 64-bit input; R4 keeps the
            /// destination and R6:R7 the input for most of the method, and R5 holds a 0 or 1 flag
            /// derived from the first helper call.
            /// </summary>
            public static void FUN_02012A78(RecompContext ctx)
            {
                // Function: FUN_02012A78
                Recomp.NoteEntry(0x02012A78u);
                // The link register's Thumb bit is cleared so that Return can recognise a pop back
                // to the caller whichever state the caller was in.
                uint returnBase = ctx.R14 & 0xFFFFFFFEu;
                uint pc = 0x02012A78u;

                // Register move through "adds rd, rn, #0": result flags, carry and overflow cleared
                uint MoveWithFlags(uint value)
                {
                    // N mirrors bit 31 of the moved value, so 0x80000000 gives N true and Z false;
                    // call sites use this for the last argument move before each call.
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0u;
                    ctx.C = false;
                    ctx.V = false;
                    return value;
                }

                // Branch with link; false when the callee unwinds past this function
                bool Call(Action<RecompContext> routine, uint target, bool thumb, uint resumeAddress)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, thumb);
                    // LR gets the resume address with bit 0 set, so a return from the callee lands
                    // back in Thumb state.
                    ctx.R14 = resumeAddress + 1u;
                    // The push and pop bracket the callee so the resume machinery knows which call
                    // is active; if the callee unwinds, TryResumeAt decides whether this function
                    // may continue at resumeAddress, and a false result makes the call site return
                    // at once.
                    Recomp.PushActiveCall(resumeAddress);
                    routine(ctx);
                    Recomp.PopActiveCall();
                    return !Recomp.IsUnwinding || Recomp.TryResumeAt(resumeAddress);
                }

                // pop {r3-r7, pc}; returns the local address to continue at, or 0 when leaving
                uint Return(uint site)
                {
                    // Reads the six words pushed on entry in the same order, r3 at the lowest
                    // address up to the return target at frame+20, so the entry push and this pop
                    // must keep the same layout.
                    uint frame = ctx.R13;
                    ctx.R3 = Memory.Read32(frame);
                    ctx.R4 = Memory.Read32(frame + 4u);
                    ctx.R5 = Memory.Read32(frame + 8u);
                    ctx.R6 = Memory.Read32(frame + 12u);
                    ctx.R7 = Memory.Read32(frame + 16u);
                    uint target = Memory.Read32(frame + 20u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, false);
                    ctx.R13 = frame + 24u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0u);
                    uint address = target & 0xFFFFFFFEu;
                    // A target equal to the caller's return address is the normal exit; anything
                    // else is either one of this function's own blocks or an address outside it.
                    if (address != returnBase)
                    {
                        // Only block addresses are accepted as local continuations; returning the
                        // address lets the main loop jump straight to that case.
                        switch (address)
                        {
                            case 0x02012A92u:
                            case 0x02012A94u:
                            case 0x02012AB8u:
                            case 0x02012ADEu:
                            case 0x02012AE0u:
                            case 0x02012AE6u:
                            case 0x02012AFAu:
                                return address;
                        }
                        // Unsigned wrap makes this one comparison cover the span 0x02012A7A to
                        // 0x02012B71: an address below the start wraps to a huge value and fails
                        // the test, so only in-range addresses that are not blocks throw.
                        if (address - 0x02012A7Au < 0xF8u)
                        {
                            // The site argument is used only here, to name the pop instruction in
                            // the error.
                            throw Recomp.JumpError("FUN_02012A78", site, target);
                        }
                        // Outside targets run through an indirect jump and then a tail jump
                        // carrying the saved link and returnBase; control then still sets the T
                        // bit and reports leaving with 0.
                        uint link = ctx.R14;
                        Recomp.IndirectJump(ctx, target);
                        Recomp.TailJump(ctx, link, returnBase);
                    }
                    // The T bit (CPSR bit 5) is taken from bit 0 of the return address.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((target & 1u) << 5), 255);
                    return 0u;
                }

                // A pending resume replaces the entry point: the first listed address that
                // TakePendingResume claims becomes pc, and if none is claimed pc stays at the
                // entry and the function runs from the start.
                if (Recomp.HasPendingResume)
                {
                    // Holds the address after each call plus every branch target, matching the
                    // case labels below; pc can only start at the entry or at one of these.
                    ReadOnlySpan<uint> resumePoints =
                    [
                        0x02012A8Au, 0x02012A92u, 0x02012A94u, 0x02012AA4u, 0x02012AB8u,
                        0x02012AC0u, 0x02012AD6u, 0x02012ADEu, 0x02012AE0u, 0x02012AE6u,
                        0x02012AF6u, 0x02012AFAu, 0x02012B04u, 0x02012B36u, 0x02012B44u,
                        0x02012B4Eu, 0x02012B52u, 0x02012B62u, 0x02012B6Cu,
                    ];
                    foreach (uint resumeAddress in resumePoints)
                    {
                        if (Recomp.TakePendingResume(resumeAddress))
                        {
                            pc = resumeAddress;
                            break;
                        }
                    }
                }

                // Each iteration runs one block; a block ends by setting pc and breaking, or by
                // returning when Call or Return reports that control has left.
                while (true)
                {
                    switch (pc)
                    {
                        case 0x02012A78u:
                        {
                            // Entry block: charges the instruction fetches, lets the scheduler
                            // service any due events, then pushes r3-r7 and lr.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012A60u, 4, true) + CPUTiming.FetchCycles(0x02012A80u, 5, true);
                            Recomp.NoteBlock(ctx, 0x02012A78u);
                            if (Scheduler.Cycles >= Scheduler.NextEvent)
                            {
                                Recomp.HandleEvents(ctx, 0x02012A78u);
                            }
                            uint sp = ctx.R13;
                            uint frame = sp - 24u;
                            Memory.Write32(frame, ctx.R3);
                            Memory.Write32(frame + 4u, ctx.R4);
                            Memory.Write32(frame + 8u, ctx.R5);
                            Memory.Write32(frame + 12u, ctx.R6);
                            Memory.Write32(frame + 16u, ctx.R7);
                            Memory.Write32(frame + 20u, ctx.R14);
                            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 6, true);
                            ctx.R13 = sp - 24u;
                            // Locals: sp+4 and sp+12 get the high word from FUN_02016E2C and sp+8
                            // its low word, sp+16 is the word whose address goes to FUN_02016E2C
                            // in R2, and sp+20 and sp+58 are buffers passed to later helpers.
                            ctx.R13 = ctx.R13 - 96u;
                            // The destination and input move into registers the pushed frame
                            // preserves before R0:R1 are loaded with the first call's arguments.
                            ctx.R6 = ctx.R1;
                            ctx.R7 = ctx.R2;
                            ctx.R4 = ctx.R0;
                            ctx.R0 = ctx.R6;
                            ctx.R1 = MoveWithFlags(ctx.R7);
                            // A false result means a callee unwound past this function, so it
                            // returns without touching further state; every call site below does
                            // the same.
                            if (!Call(Funcs.FUN_0200E304, 0x0200E304u, true, 0x02012A8Au)) return;
                            pc = 0x02012A8Au;
                            break;
                        }
                        case 0x02012A8Au:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012A80u, 2, true);
                            // Turns the helper's R0 into a boolean: zero goes to the block that
                            // loads 0, anything else loads 1, and both paths reach 0x02012A94.
                            ctx.Z = ctx.R0 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012A92u, true);
                                pc = 0x02012A92u;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012A80u, 2, true);
                                ctx.R0 = 1u;
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012A94u, true);
                                pc = 0x02012A94u;
                            }
                            break;
                        }
                        case 0x02012A92u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012A80u, 1, true);
                            ctx.R0 = 0u;
                            pc = 0x02012A94u;
                            break;
                        }
                        case 0x02012A94u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012A80u, 6, true) + CPUTiming.FetchCycles(0x02012AA0u, 2, true);
                            // Shifting left then right by 24 keeps only the low byte, so R5 ends
                            // as 0 or 1.
                            ctx.R0 = ctx.R0 << 24;
                            ctx.R5 = ctx.R0 >> 24;
                            ctx.R0 = 0u;
                            ctx.R1 = 0u;
                            ctx.R2 = ctx.R6;
                            ctx.R3 = MoveWithFlags(ctx.R7);
                            // FUN_0201800C is entered in ARM state with R0:R1 = 0 and R2:R3 = the
                            // input; the next block branches on the Z flag it leaves.
                            if (!Call(Funcs.FUN_0201800C, 0x0201800Cu, false, 0x02012AA4u)) return;
                            pc = 0x02012AA4u;
                            break;
                        }
                        case 0x02012AA4u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AA0u, 1, true);
                            // Z clear continues to the checks at 0x02012AB8; Z set takes the short
                            // exit that writes the destination fields directly.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012AB8u, true);
                                pc = 0x02012AB8u;
                                break;
                            }
                            // Short exit: halfword 0 at dest+2, byte 1 at dest+4, the R5 flag byte
                            // at dest+0 and byte 0 at dest+5, with the locals dropped before
                            // Return pops the frame.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02012AA0u, 9, true);
                            ctx.R0 = 0u;
                            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
                            ctx.R0 = 1u;
                            Memory.Write8(ctx.R4 + 4u, (byte)ctx.R0);
                            // These are the flags that loading the constant 0 with a flag-setting
                            // move leaves.
                            ctx.N = false;
                            ctx.Z = true;
                            ctx.R0 = 0u;
                            ctx.R13 = ctx.R13 + 96u;
                            Memory.Write8(ctx.R4, (byte)ctx.R5);
                            Memory.Write8(ctx.R4 + 5u, (byte)ctx.R0);
                            pc = Return(0x02012AB6u);
                            if (pc == 0u) return;
                            break;
                        }
                        case 0x02012AB8u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AA0u, 4, true);
                            ctx.R0 = ctx.R6;
                            ctx.R1 = MoveWithFlags(ctx.R7);
                            // FUN_0200E31C gets the input in R0:R1, and its R0 result is compared
                            // with 2 in the next block.
                            if (!Call(Funcs.FUN_0200E31C, 0x0200E31Cu, true, 0x02012AC0u)) return;
                            pc = 0x02012AC0u;
                            break;
                        }
                        case 0x02012AC0u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AC0u, 2, true);
                            uint value = ctx.R0;
                            uint difference = value - 2u;
                            ctx.N = (int)difference < 0;
                            ctx.Z = difference == 0u;
                            ctx.V = (int)((value ^ 2u) & (value ^ difference)) < 0;
                            // Signed greater-than: R0 = 3 gives difference 1 with N, V and Z
                            // clear, so it branches; R0 = 2 sets Z, and R0 = -1 sets N with V
                            // clear, both falling through.
                            if (!ctx.Z && ctx.N == ctx.V)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012AE6u, true);
                                pc = 0x02012AE6u;
                                break;
                            }
                            // Results up to 2 write the same dest+2, dest+4 and dest+0 fields as
                            // the short exit, then call FUN_0200E31C again on the unchanged input.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AC0u, 9, true);
                            ctx.R0 = 0u;
                            Memory.Write16(ctx.R4 + 2u, (ushort)ctx.R0);
                            ctx.R0 = 1u;
                            Memory.Write8(ctx.R4 + 4u, (byte)ctx.R0);
                            ctx.R0 = ctx.R6;
                            ctx.R1 = MoveWithFlags(ctx.R7);
                            Memory.Write8(ctx.R4, (byte)ctx.R5);
                            if (!Call(Funcs.FUN_0200E31C, 0x0200E31Cu, true, 0x02012AD6u)) return;
                            pc = 0x02012AD6u;
                            break;
                        }
                        case 0x02012AD6u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AC0u, 2, true);
                            uint value = ctx.R0;
                            uint difference = value - 1u;
                            ctx.Z = difference == 0u;
                            ctx.C = value >= 1u;
                            ctx.V = (int)((value ^ 1u) & (value ^ difference)) < 0;
                            // A result other than 1 selects 73 through 0x02012ADE, exactly 1
                            // selects 78; either value is the byte 0x02012AE0 stores at dest+5.
                            if (!ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012ADEu, true);
                                pc = 0x02012ADEu;
                            }
                            else
                            {
                                Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AC0u, 2, true);
                                // The flag-setting move of a nonzero constant leaves N and Z
                                // clear.
                                ctx.N = false;
                                ctx.Z = false;
                                ctx.R0 = 78u;
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012AE0u, true);
                                pc = 0x02012AE0u;
                            }
                            break;
                        }
                        case 0x02012ADEu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AC0u, 1, true);
                            ctx.N = false;
                            ctx.Z = false;
                            ctx.R0 = 73u;
                            pc = 0x02012AE0u;
                            break;
                        }
                        case 0x02012AE0u:
                        {
                            // Shared exit for the 73 and 78 paths: drops the locals, stores R0 at
                            // dest+5 and pops the frame.
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02012AE0u, 3, true);
                            ctx.R13 = ctx.R13 + 96u;
                            Memory.Write8(ctx.R4 + 5u, (byte)ctx.R0);
                            pc = Return(0x02012AE4u);
                            if (pc == 0u) return;
                            break;
                        }
                        case 0x02012AE6u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AE0u, 2, true);
                            // A zero R5 skips FUN_02017504; otherwise the input goes in R2:R3 with
                            // R0:R1 = 0, and the call's R0:R1 result replaces R6:R7.
                            ctx.Z = ctx.R5 == 0u;
                            if (ctx.Z)
                            {
                                Scheduler.Cycles += CPUTiming.JumpCycles(0x02012AFAu, true);
                                pc = 0x02012AFAu;
                                break;
                            }
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AE0u, 6, true);
                            ctx.R0 = 0u;
                            ctx.R1 = 0u;
                            ctx.R2 = ctx.R6;
                            ctx.R3 = MoveWithFlags(ctx.R7);
                            if (!Call(Funcs.FUN_02017504, 0x02017504u, false, 0x02012AF6u)) return;
                            pc = 0x02012AF6u;
                            break;
                        }
                        case 0x02012AF6u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AE0u, 2, true);
                            ctx.R6 = ctx.R0;
                            ctx.R7 = ctx.R1;
                            pc = 0x02012AFAu;
                            break;
                        }
                        case 0x02012AFAu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012AE0u, 3, true) + CPUTiming.FetchCycles(0x02012B00u, 2, true);
                            ctx.R0 = ctx.R6;
                            ctx.R1 = MoveWithFlags(ctx.R7);
                            // R2 points at the local word sp+16, which 0x02012B36 reads back after
                            // this call.
                            ctx.R2 = ctx.R13 + 16u;
                            if (!Call(Funcs.FUN_02016E2C, 0x02016E2Cu, true, 0x02012B04u)) return;
                            pc = 0x02012B04u;
                            break;
                        }
                        case 0x02012B04u:
                        {
                            // Builds x = (high | 1<<20):low from FUN_02016E2C's result, negates it
                            // with a subtract and subtract-with-borrow pair, ANDs x with -x to
                            // keep only its lowest set bit, then adds 0xFFFFFFFF:0xFFFFFFFF to
                            // subtract 1, leaving the mask of bits below that bit in R0:R1.
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012B00u, 14, true) + CPUTiming.FetchCycles(0x02012B20u, 11, true);
                            ctx.R6 = ctx.R0;
                            ctx.R0 = ctx.R1;
                            // sp+4 keeps the high word without the forced bit; 0x02012B44 reads it
                            // again after later calls have changed the registers.
                            Memory.Write32(ctx.R13 + 4u, ctx.R1);
                            Memory.Write32(ctx.R13 + 12u, ctx.R0);
                            ctx.R1 = 1u;
                            ctx.R0 = Loads.Word(ctx.R13 + 4u);
                            // Forcing bit 20 on means x is never zero, so x & -x always has
                            // exactly one bit set and the final subtraction never wraps below
                            // zero.
                            ctx.R1 = ctx.R1 << 20;
                            ctx.R7 = 0u;
                            ctx.R1 = ctx.R1 | ctx.R0;
                            ctx.R2 = ctx.R6;
                            ctx.R2 = ctx.R2 | ctx.R7;
                            ctx.R12 = ctx.R7;
                            ctx.R0 = ctx.R12;
                            uint minuend = ctx.R7;
                            uint subtrahend = ctx.R2;
                            // Low word of 0 - x: the carry stays set only when the low word is
                            // zero, which is the one case where the high-word subtraction must not
                            // borrow.
                            ctx.C = minuend >= subtrahend;
                            ctx.R3 = minuend - subtrahend;
                            ctx.R0 = ctx.R0 - ctx.R1 - (ctx.C ? 0u : 1u);
                            // Example: low 0x80 with high 0x100000 isolates 0x80:0 and yields mask
                            // 0x7F:0; low 0 keeps bit 20 in the high word, giving 0x100000:0 and
                            // mask 0xFFFFF:0xFFFFFFFF.
                            ctx.R1 = ctx.R1 & ctx.R0;
                            ctx.R0 = ctx.R2;
                            ctx.R2 = ctx.R7 - 1u;
                            ctx.R0 = ctx.R0 & ctx.R3;
                            ctx.R3 = ctx.R2;
                            uint lowSum = ctx.R0 + ctx.R3;
                            ctx.C = lowSum < ctx.R0;
                            ctx.R0 = lowSum;
                            uint high = ctx.R1;
                            uint addend = ctx.R2;
                            uint carry = ctx.C ? 1u : 0u;
                            uint highSum = high + addend + carry;
                            ctx.N = (int)highSum < 0;
                            ctx.Z = highSum == 0u;
                            ctx.C = (ulong)high + addend + carry > 0xFFFFFFFFul;
                            ctx.V = (int)((high ^ highSum) & (addend ^ highSum)) < 0;
                            ctx.R1 = highSum;
                            Memory.Write32(ctx.R13 + 8u, ctx.R6);
                            // The mask goes to FUN_0200E290 in R0:R1, and only its R0 result is
                            // used next.
                            if (!Call(Funcs.FUN_0200E290, 0x0200E290u, true, 0x02012B36u)) return;
                            pc = 0x02012B36u;
                            break;
                        }
                        case 0x02012B36u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012B20u, 5, true) + CPUTiming.FetchCycles(0x02012B40u, 2, true);
                            ctx.R1 = 53u;
                            // R7 becomes 53 minus that result, so a result of 7 gives 46; R1 then
                            // gets the sp+16 word minus R7, with R0 pointing at the sp+20 buffer
                            // for FUN_02012598.
                            ctx.R7 = ctx.R1 - ctx.R0;
                            ctx.R1 = Loads.Word(ctx.R13 + 16u);
                            ctx.R0 = ctx.R13 + 20u;
                            uint minuend = ctx.R1;
                            uint subtrahend = ctx.R7;
                            uint difference = minuend - subtrahend;
                            ctx.N = (int)difference < 0;
                            ctx.Z = difference == 0u;
                            ctx.C = minuend >= subtrahend;
                            ctx.V = (int)((minuend ^ subtrahend) & (minuend ^ difference)) < 0;
                            ctx.R1 = difference;
                            if (!Call(Funcs.FUN_02012598, 0x02012598u, true, 0x02012B44u)) return;
                            pc = 0x02012B44u;
                            break;
                        }
                        case 0x02012B44u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012B40u, 5, true);
                            // FUN_02016EAC gets the low word still in R6, the high word saved at
                            // sp+4 and R7 from the previous block.
                            ctx.R1 = Loads.Word(ctx.R13 + 4u);
                            ctx.R0 = ctx.R6;
                            ctx.R2 = MoveWithFlags(ctx.R7);
                            if (!Call(Funcs.FUN_02016EAC, 0x02016EACu, true, 0x02012B4Eu)) return;
                            pc = 0x02012B4Eu;
                            break;
                        }
                        case 0x02012B4Eu:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012B40u, 2, true);
                            // No argument setup here: FUN_02018A58 takes whatever FUN_02016EAC
                            // left in the registers, and its R0:R1 result is moved to R1:R2 in the
                            // next block.
                            if (!Call(Funcs.FUN_02018A58, 0x02018A58u, false, 0x02012B52u)) return;
                            pc = 0x02012B52u;
                            break;
                        }
                        case 0x02012B52u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012B40u, 7, true) + CPUTiming.FetchCycles(0x02012B60u, 1, true);
                            // R6 is reused for the buffer address sp+58, which FUN_020123CC gets
                            // in R0 with the previous R0:R1 result in R1:R2.
                            ctx.R6 = ctx.R13 + 56u;
                            ctx.R3 = ctx.R0;
                            ctx.R6 = ctx.R6 + 2u;
                            ctx.R2 = ctx.R1;
                            ctx.R0 = ctx.R6;
                            ctx.R1 = MoveWithFlags(ctx.R3);
                            if (!Call(Funcs.FUN_020123CC, 0x020123CCu, true, 0x02012B62u)) return;
                            pc = 0x02012B62u;
                            break;
                        }
                        case 0x02012B62u:
                        {
                            Scheduler.Cycles += CPUTiming.FetchCycles(0x02012B60u, 5, true);
                            // FUN_02012440 receives the destination, the sp+58 buffer and the
                            // sp+20 buffer that FUN_02012598 was given earlier.
                            ctx.R0 = ctx.R4;
                            ctx.R1 = MoveWithFlags(ctx.R6);
                            ctx.R2 = ctx.R13 + 20u;
                            if (!Call(Funcs.FUN_02012440, 0x02012440u, true, 0x02012B6Cu)) return;
                            pc = 0x02012B6Cu;
                            break;
                        }
                        case 0x02012B6Cu:
                        {
                            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02012B60u, 3, true);
                            // Final path writes the R5 flag byte at dest+0, releases the locals
                            // and pops the frame.
                            Memory.Write8(ctx.R4, (byte)ctx.R5);
                            ctx.R13 = ctx.R13 + 96u;
                            pc = Return(0x02012B70u);
                            if (pc == 0u) return;
                            break;
                        }
                        default:
                            return;
                    }
                }
            }
        }
    }
}
