// Original functions.
using System;
using System.Runtime.CompilerServices;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Copies the NUL-terminated byte string at R1 into the buffer that starts at R0+4 and
        /// stores, in the word at R0, a pointer to the copy's terminating zero. If R2 is non-zero,
        /// the string at R2 is appended at that point and the function returns. If R2 is zero, it
        /// scans the copy backward and may move that pointer to the last byte 46 that comes after
        /// any byte 47 or 92. R4-R6 and the return address are kept in a 16-byte stack frame for
        /// the whole call.
        /// </summary>
        public static void FUN_0202DF4C(RecompContext ctx)
        {
            // Records entry for the runtime's tracing before any resume or cycle work, so even a
            // resumed entry is seen.
            Recomp.NoteEntry(33742668u);
            {
                // The caller's return address with bit 0 cleared. Each exit compares the popped
                // return address against it to tell a plain return from a redirected one.
                var R14 = ctx.R14 & 4294967294u;
                // When the runtime is resuming a suspended call, each listed address maps to the
                // label of the same block, and jumping there skips the prologue. If none matches,
                // execution starts from the top as usual.
                if (LibRecomp.ARM9.Recomp.HasPendingResume) { if (LibRecomp.ARM9.Recomp.TakePendingResume(33742684u)) { goto L_0202dfb8; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742690u)) { goto L_0202dfbe; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742698u)) { goto L_0202dfca; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742702u)) { goto L_0202dfce; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742724u)) { goto L_0202dfe4; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742728u)) { goto L_0202dfe8; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742738u)) { goto L_0202dff2; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742750u)) { goto L_0202dffe; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742758u)) { goto L_0202e006; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742760u)) { goto L_0202e008; } if (LibRecomp.ARM9.Recomp.TakePendingResume(33742774u)) { goto L_0202e016; } }
                // Charges the fetch cost of the entry block, then lets the scheduler run any event
                // that has come due before the block's memory effects.
                Scheduler.Cycles += CPUTiming.FetchCycles(33742656u, 5u, true);
                Recomp.NoteBlock(ctx, 33742668u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33742668u);
                var R13 = ctx.R13;
                // Pushes R4, R5, R6 and R14 in ascending order, 16 bytes, so the epilogues can
                // read them back from offsets 0, 4, 8 and 12 of the new stack pointer.
                var _frame_116_80 = R13 - 16u;
                Memory.Write32(_frame_116_80, ctx.R4);
                Memory.Write32(_frame_116_80 + 4u, ctx.R5);
                Memory.Write32(_frame_116_80 + 8u, ctx.R6);
                Memory.Write32(_frame_116_80 + 12u, ctx.R14);
                // The sequential-saving credit is subtracted because the four stores are charged
                // as one burst rather than four separate writes.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_116_80, 4u, true);
                ctx.R13 = R13 - 16u;
                // R5 holds the destination record, R6 the first source string and R4 the second
                // source string, which may be zero, for the rest of the function.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                var R2 = ctx.R2;
                ctx.Z = R2 == 0u;
                ctx.R4 = R2;
                // With no second string, the first helper call is skipped and only the first
                // string is passed to the helper.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742684u, true);
                    // Conditional branch taken
                    goto L_0202dfb8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33742656u, 3u, true);
                var R4 = ctx.R4;
                // Adding zero is a flag-setting move: for R4 = 5 the result is 5, N and Z are
                // false, C is false because 5 < 5 fails, and V is false.
                uint value_116_164 = 0u;
                uint _value_116_164 = R4 + value_116_164;
                uint result_116_164 = _value_116_164;
                ctx.N = (int)result_116_164 < 0;
                ctx.Z = result_116_164 == 0;
                ctx.C = result_116_164 < R4;
                ctx.V = (int)((R4 ^ result_116_164) & (value_116_164 ^ result_116_164)) < 0;
                ctx.R0 = result_116_164;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
                // The return address handed to the callee is the call site plus one. Its set low
                // bit marks Thumb state and matches the address pushed as the active call.
                ctx.R14 = 33742685u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33742684u);
                // Only R0 is set up for the helper. Its return value is not used, because R0 is
                // overwritten before it is read again.
                Funcs.FUN_0200FD20(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                // If the callee left the runtime unwinding, this function continues only when the
                // runtime accepts this call site as a resume point. Otherwise it returns at once,
                // leaving its frame on the emulated stack.
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { bool labelResume_116_184 = LibRecomp.ARM9.Recomp.TryResumeAt(33742684u); if (!labelResume_116_184) { return; } }
            L_0202dfb8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742656u, 2u, true) + CPUTiming.FetchCycles(33742688u, 1u, true);
                // Same flag-setting move as before, now passing the first string to the same
                // helper.
                var R6 = ctx.R6;
                uint value_116_196 = 0u;
                uint _value_116_196 = R6 + value_116_196;
                uint result_116_196 = _value_116_196;
                ctx.N = (int)result_116_196 < 0;
                ctx.Z = result_116_196 == 0;
                ctx.C = result_116_196 < R6;
                ctx.V = (int)((R6 ^ result_116_196) & (value_116_196 ^ result_116_196)) < 0;
                ctx.R0 = result_116_196;
                Scheduler.Cycles += CPUTiming.JumpCycles(33619232u, true);
                ctx.R14 = 33742691u;
                LibRecomp.ARM9.Recomp.PushActiveCall(33742690u);
                Funcs.FUN_0200FD20(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding) { bool labelResume_116_216 = LibRecomp.ARM9.Recomp.TryResumeAt(33742690u); if (!labelResume_116_216) { return; } }
            L_0202dfbe:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742688u, 4u, true);
                // Sets up the first copy: R0 is the destination at record+4, and R1 and R2 are
                // zero offsets for the register-offset loads.
                ctx.R0 = ctx.R5 + 4u;
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742702u, true);
                goto L_0202dfce;
            L_0202dfca:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742688u, 2u, true);
                Recomp.NoteBlock(ctx, 33742698u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33742698u);
                // Advances the destination and source by one byte after a non-zero byte has been
                // copied.
                ctx.R0 = ctx.R0 + 1u;
                ctx.R6 = ctx.R6 + 1u;
            L_0202dfce:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742688u, 5u, true);
                // Copies one byte. The terminator is copied too, because the zero test comes after
                // the write.
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R6 + ctx.R1);
                Memory.Write8(ctx.R0, (byte)ctx.R3);
                // The test reads the byte back from the destination rather than using the loaded
                // value. Sign extension cannot turn a non-zero byte into zero, so a stored 200
                // still continues the loop.
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                var R3 = ctx.R3;
                ctx.Z = R3 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742698u, true);
                    // Conditional branch taken
                    goto L_0202dfca;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33742688u, 3u, true);
                // R0 now points at the copied terminator. Storing it in the record's first word
                // marks where the first string ends, so a string "ab" copied to record+4 leaves
                // record+6 there.
                Memory.Write32(ctx.R5, ctx.R0);
                var R4_1 = ctx.R4;
                ctx.Z = R4_1 == 0u;
                // Without a second string, the append loop is skipped and control goes straight to
                // terminating and scanning.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742738u, true);
                    // Conditional branch taken
                    goto L_0202dff2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33742688u, 1u, true) + CPUTiming.FetchCycles(33742720u, 2u, true);
                // The append starts at R0, so the second string's first byte overwrites the first
                // string's terminator.
                ctx.R1 = 0u;
                ctx.R2 = 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742728u, true);
                goto L_0202dfe8;
            L_0202dfe4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742720u, 2u, true);
                Recomp.NoteBlock(ctx, 33742724u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33742724u);
                // Steps destination and second-source pointers together, exactly as in the first
                // copy loop.
                ctx.R0 = ctx.R0 + 1u;
                ctx.R4 = ctx.R4 + 1u;
            L_0202dfe8:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742720u, 5u, true);
                // Same copy-then-test pattern as the first loop, reading from R4. R4 ends pointing
                // at the second string's terminator, which is non-zero as an address.
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R4 + ctx.R1);
                Memory.Write8(ctx.R0, (byte)ctx.R3);
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R2);
                var R3_1 = ctx.R3;
                ctx.Z = R3_1 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742724u, true);
                    // Conditional branch taken
                    goto L_0202dfe4;
                }
            L_0202dff2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742720u, 4u, true);
                // Writes a zero at R0. Both copy paths reach here with R0 already on a copied
                // terminator, so the byte there stays zero.
                ctx.R1 = 0u;
                Memory.Write8(ctx.R0, (byte)ctx.R1);
                var R4_2 = ctx.R4;
                uint value_116_334 = 0u;
                uint _value_116_334 = R4_2 - value_116_334;
                uint result_116_334 = _value_116_334;
                ctx.N = (int)result_116_334 < 0;
                ctx.Z = result_116_334 == 0;
                ctx.C = R4_2 >= value_116_334;
                ctx.V = (int)((R4_2 ^ value_116_334) & (R4_2 ^ result_116_334)) < 0;
                // A non-zero R4 means a second string was appended. The function then returns, and
                // the word at the record keeps pointing at the junction between the two strings.
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742774u, true);
                    // Conditional branch taken
                    goto L_0202e016;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33742720u, 2u, true);
                // R2 becomes the lower bound for the backward scan, the start of the copied
                // string. The scan begins at the terminator that R0 already points to.
                ctx.R2 = ctx.R5 + 4u;
                Scheduler.Cycles += CPUTiming.JumpCycles(33742760u, true);
                goto L_0202e008;
            L_0202dffe:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742720u, 1u, true) + CPUTiming.FetchCycles(33742752u, 1u, true);
                Recomp.NoteBlock(ctx, 33742750u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33742750u);
                // A byte equal to 46 ends the scan successfully. Any other byte that was not 47 or
                // 92 moves the scan one byte back.
                var R3_2 = ctx.R3;
                uint value_116_359 = 46u;
                uint _value_116_359 = R3_2 - value_116_359;
                uint result_116_359 = _value_116_359;
                ctx.N = (int)result_116_359 < 0;
                ctx.Z = result_116_359 == 0;
                ctx.C = R3_2 >= value_116_359;
                ctx.V = (int)((R3_2 ^ value_116_359) & (R3_2 ^ result_116_359)) < 0;
                var jcond_116_360 = ctx.Z;
                if (!jcond_116_360)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742758u, true);
                    // Conditional branch taken
                    goto L_0202e006;
                }
                // Overwrites the end pointer stored earlier with the address of the matching 46
                // byte, then restores R4-R6 and pops the return address.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33742752u, 2u, true);
                Memory.Write32(ctx.R5, ctx.R0);
                var _frame_116_378_48 = ctx.R13;
                var _frame_116_378_16 = _frame_116_378_48;
                ctx.R4 = Memory.Read32(_frame_116_378_16);
                ctx.R5 = Memory.Read32(_frame_116_378_16 + 4u);
                ctx.R6 = Memory.Read32(_frame_116_378_16 + 8u);
                var R14_4 = Memory.Read32(_frame_116_378_16 + 12u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_116_378_16, 4u, false);
                ctx.R13 = _frame_116_378_48 + 16u;
                Scheduler.Cycles += CPUTiming.JumpCycles(R14_4, (R14_4 & 1u) != 0u);
                // A popped address other than the entry return address means the return was
                // redirected. Such a return resumes at a label in this function or leaves through
                // the runtime's indirect jump.
                if ((R14_4 & 4294967294u) != R14)
                {
                    switch (R14_4 & 4294967294u)
                    {
                        case 33742684: goto L_0202dfb8;
                        case 33742698: goto L_0202dfca;
                        case 33742702: goto L_0202dfce;
                        case 33742724: goto L_0202dfe4;
                        case 33742728: goto L_0202dfe8;
                        case 33742738: goto L_0202dff2;
                        case 33742750: goto L_0202dffe;
                        case 33742758: goto L_0202e006;
                        case 33742760: goto L_0202e008;
                        case 33742774: goto L_0202e016;
                        default:
                        {
                            // The unsigned subtraction covers both bounds in one test. A target
                            // below the function's start wraps to a huge value and fails the test,
                            // while one inside the span matching no label raises a jump error.
                            if ((R14_4 & 4294967294u) - 33742670u < 106u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202DF4C", 33742756u, R14_4);
                            var R14_1 = ctx.R14;
                            // Transfers control to an outside target and then lets the runtime
                            // finish as a tail jump relative to this function's own return
                            // address.
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, R14_4);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, R14_1, R14);
                            break;
                        }
                    }
                }
                // Clears CPSR bit 5, the Thumb state bit, and sets it from the low bit of the
                // popped return address.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((R14_4 & 1u) << 5), 0b1111_1111);
                return;
            L_0202e006:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742752u, 1u, true);
                // Moves the scan back one byte. The scan only ever moves toward the lower bound
                // held in R2.
                ctx.R0 = ctx.R0 - 1u;
            L_0202e008:;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742752u, 2u, true);
                var R0 = ctx.R0;
                var R2_1 = ctx.R2;
                uint value_116_403 = R2_1;
                uint _value_116_403 = R0 - value_116_403;
                uint result_116_403 = _value_116_403;
                ctx.N = (int)result_116_403 < 0;
                ctx.Z = result_116_403 == 0;
                ctx.C = R0 >= value_116_403;
                ctx.V = (int)((R0 ^ value_116_403) & (R0 ^ result_116_403)) < 0;
                // Unsigned lower-or-same: the scan stops once R0 reaches the buffer start. The
                // byte at the start is therefore never tested, so a string "x" with 46 only at
                // offset 0 leaves the end pointer unchanged.
                var jcond_116_404 = !ctx.C || ctx.Z;
                if (jcond_116_404)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742774u, true);
                    // Conditional branch taken
                    goto L_0202e016;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33742752u, 3u, true);
                // R1 is still zero here, so this reads the byte at R0 itself.
                ctx.R3 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                var R3_3 = ctx.R3;
                // A byte equal to 47 stops the scan and returns without changing the stored end
                // pointer.
                uint value_116_429 = 47u;
                uint _value_116_429 = R3_3 - value_116_429;
                uint result_116_429 = _value_116_429;
                ctx.N = (int)result_116_429 < 0;
                ctx.Z = result_116_429 == 0;
                ctx.C = R3_3 >= value_116_429;
                ctx.V = (int)((R3_3 ^ value_116_429) & (R3_3 ^ result_116_429)) < 0;
                var jcond_116_430 = ctx.Z;
                if (jcond_116_430)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742774u, true);
                    // Conditional branch taken
                    goto L_0202e016;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33742752u, 2u, true);
                var R3_4 = ctx.R3;
                // A byte equal to 92 also ends the scan with no update. Any other byte continues
                // to the 46 test.
                uint value_116_454 = 92u;
                uint _value_116_454 = R3_4 - value_116_454;
                uint result_116_454 = _value_116_454;
                ctx.N = (int)result_116_454 < 0;
                ctx.Z = result_116_454 == 0;
                ctx.C = R3_4 >= value_116_454;
                ctx.V = (int)((R3_4 ^ value_116_454) & (R3_4 ^ result_116_454)) < 0;
                var jcond_116_455 = ctx.Z;
                if (!jcond_116_455)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33742750u, true);
                    // Conditional branch taken
                    goto L_0202dffe;
                }
            // Shared exit for the early-return paths. It restores R4-R6 and the return address
            // from the frame without updating the record.
            L_0202e016:;
                uint R14_2 = 0;
                do
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33742752u, 1u, true);
                    var _frame_116_469_48 = ctx.R13;
                    var _frame_116_469_16 = _frame_116_469_48;
                    ctx.R4 = Memory.Read32(_frame_116_469_16);
                    ctx.R5 = Memory.Read32(_frame_116_469_16 + 4u);
                    ctx.R6 = Memory.Read32(_frame_116_469_16 + 8u);
                    R14_2 = Memory.Read32(_frame_116_469_16 + 12u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_116_469_16, 4u, false);
                    ctx.R13 = _frame_116_469_48 + 16u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(R14_2, (R14_2 & 1u) != 0u);
                    // The normal case: the popped address is the caller's, so execution skips the
                    // redirect handling and only restores the Thumb state.
                    if ((R14_2 & 4294967294u) == R14) goto L_0202e11a;
                    switch (R14_2 & 4294967294u)
                    {
                        case 33742684: goto L_0202dfb8;
                        case 33742698: goto L_0202dfca;
                        case 33742702: goto L_0202dfce;
                        case 33742724: goto L_0202dfe4;
                        case 33742728: goto L_0202dfe8;
                        case 33742738: goto L_0202dff2;
                        case 33742750: goto L_0202dffe;
                        case 33742758: goto L_0202e006;
                        case 33742760: goto L_0202e008;
                        case 33742774: goto L_0202e016;
                        default:
                        {
                            // Same in-function range check as the other exit, reported with this
                            // exit's address.
                            if ((R14_2 & 4294967294u) - 33742670u < 106u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202DF4C", 33742774u, R14_2);
                            var R14_3 = ctx.R14;
                            LibRecomp.ARM9.Recomp.IndirectJump(ctx, R14_2);
                            LibRecomp.ARM9.Recomp.TailJump(ctx, R14_3, R14);
                            break;
                        }
                    }
                } while (false);
            L_0202e11a:;
                // Sets the Thumb bit from the popped address, as at the other exit, so the caller
                // resumes in the state encoded in bit 0.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((R14_2 & 1u) << 5), 0b1111_1111);
            }
        }

        /// <summary>
        /// Resets an object at R0 in place. It writes a fixed word at offset 0, zeroes the word at
        /// offset 104 and clears bits 0-2 of the word at offset 80. It is a leaf: it pushes nothing
        /// and returns through R14 directly.
        /// </summary>
        public static void FUN_0202DFB8(RecompContext ctx)
        {
            Recomp.NoteEntry(33742776u);
            {
                // Kept so that a change to R14 before the return can be seen as a redirect.
                var R14 = ctx.R14 & 4294967294u;
                Scheduler.Cycles += CPUTiming.FetchCycles(33742752u, 4u, true) + CPUTiming.FetchCycles(33742784u, 7u, true);
                Recomp.NoteBlock(ctx, 33742776u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                    Recomp.HandleEvents(ctx, 33742776u);
                // Charges a word-read cost before the constant is placed in R1.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33742800u);
                ctx.R1 = 34582404u;
                // The flag word at offset 80 is read before the first store, so the later stores
                // to offsets 0 and 104 do not affect the value being masked.
                ctx.R2 = Loads.Word(ctx.R0 + 80u);
                Memory.Write32(ctx.R0, ctx.R1);
                ctx.R1 = 3u;
                // Clearing with mask 3 and then mask 4 together clears bits 0-2. A flag word of 15
                // becomes 12 and then 8.
                ctx.R2 = ctx.R2 & ~ctx.R1;
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0 + 104u, ctx.R1);
                ctx.R1 = 4u;
                var value_116_603 = ctx.R2 & ~ctx.R1;
                var result_116_603 = value_116_603;
                ctx.N = (int)result_116_603 < 0;
                ctx.Z = result_116_603 == 0;
                ctx.R2 = result_116_603;
                // Only the second clear sets N and Z, so the caller sees the flags of the final
                // masked value. A result of 8 leaves both false.
                Memory.Write32(ctx.R0 + 80u, ctx.R2);
                var target_116_608 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target_116_608, (target_116_608 & 1u) != 0u);
                // An unchanged R14 means a plain return. Anything else is checked against this
                // function's span before being treated as an outside jump.
                if ((target_116_608 & 4294967294u) != R14)
                {
                    if ((target_116_608 & 4294967294u) - 33742778u < 26u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202DFB8", 33742796u, target_116_608);
                    var R14_1 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, target_116_608);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, R14_1, R14);
                }
                // The Thumb bit comes from the live R14, since this function never pushed a return
                // address.
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((ctx.R14 & 1u) << 5), 0b1111_1111);
            }
        }

        /// <summary>
        /// Performs the same field reset as the leaf routine, on R4, a copy of R0. It then calls
        /// FUN_0202D7EC with R0 and R1 as they arrived, and returns the original R0 after that
        /// call. R4 and the return address are kept in an 8-byte frame.
        /// </summary>
        public static void FUN_0202DFD4(RecompContext ctx)
        {
            Recomp.NoteEntry(33742804u);
            {
                var R14 = ctx.R14 & 4294967294u;
                // A pending resume at the call site skips the prologue, the reset and the call,
                // and continues at the code after the call.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33742832u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33742784u, 6u, true) + CPUTiming.FetchCycles(33742816u, 8u, true);
                    Recomp.NoteBlock(ctx, 33742804u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33742804u);
                    var R13 = ctx.R13;
                    // The frame holds R4 at offset 0 and R14 at offset 4, matching the two reads
                    // in the epilogue.
                    var _frame_116_825_8 = R13 - 8u;
                    Memory.Write32(_frame_116_825_8, ctx.R4);
                    Memory.Write32(_frame_116_825_8 + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_116_825_8, 2u, true);
                    ctx.R13 = R13 - 8u;
                    var R0 = ctx.R0;
                    uint value_116_849 = 0u;
                    uint _value_116_849 = R0 + value_116_849;
                    uint result_116_849 = _value_116_849;
                    // This move into R4 updates only C and V. Both are false when adding zero, and
                    // the N and Z it leaves alone are set by the masking below.
                    ctx.C = result_116_849 < R0;
                    ctx.V = (int)((R0 ^ result_116_849) & (value_116_849 ^ result_116_849)) < 0;
                    ctx.R4 = result_116_849;
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33742836u);
                    // The reset uses R2 and R3 as scratch, so R0 and R1 are left untouched to pass
                    // through as the helper's arguments.
                    ctx.R2 = 34582404u;
                    ctx.R3 = Loads.Word(ctx.R4 + 80u);
                    Memory.Write32(ctx.R4, ctx.R2);
                    ctx.R2 = 3u;
                    ctx.R3 = ctx.R3 & ~ctx.R2;
                    ctx.R2 = 0u;
                    Memory.Write32(ctx.R4 + 104u, ctx.R2);
                    ctx.R2 = 4u;
                    var value_116_874 = ctx.R3 & ~ctx.R2;
                    var result_116_874 = value_116_874;
                    ctx.N = (int)result_116_874 < 0;
                    ctx.Z = result_116_874 == 0;
                    ctx.R3 = result_116_874;
                    Memory.Write32(ctx.R4 + 80u, ctx.R3);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33740780u, true);
                    // Return address is the call site plus one, matching the active-call entry
                    // pushed just below it.
                    ctx.R14 = 33742833u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33742832u);
                    Funcs.FUN_0202D7EC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    // Unwinding out of the helper returns at once unless the runtime accepts this
                    // call site, leaving the 8-byte frame on the emulated stack.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { bool labelResume_116_885 = LibRecomp.ARM9.Recomp.TryResumeAt(33742832u); if (!labelResume_116_885) { return; } }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33742816u, 2u, true);
                var R4 = ctx.R4;
                uint value_116_942 = 0u;
                uint _value_116_942 = R4 + value_116_942;
                uint result_116_942 = _value_116_942;
                ctx.N = (int)result_116_942 < 0;
                ctx.Z = result_116_942 == 0;
                ctx.C = result_116_942 < R4;
                ctx.V = (int)((R4 ^ result_116_942) & (value_116_942 ^ result_116_942)) < 0;
                // The object pointer kept in callee-saved R4 becomes the result in R0, with its
                // flags set, whatever the helper returned.
                ctx.R0 = result_116_942;
                var _frame_116_960_8 = ctx.R13;
                var _frame_116_960_0 = _frame_116_960_8;
                ctx.R4 = Memory.Read32(_frame_116_960_0);
                // The popped word, not the live R14, decides where control goes next.
                var R14_1 = Memory.Read32(_frame_116_960_0 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_116_960_0, 2u, false);
                ctx.R13 = _frame_116_960_8 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(R14_1, (R14_1 & 1u) != 0u);
                if ((R14_1 & 4294967294u) != R14)
                {
                    // Targets inside this function's span are not valid return points, because the
                    // only resume point is handled by the pending-resume check at entry.
                    if ((R14_1 & 4294967294u) - 33742806u < 34u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202DFD4", 33742834u, R14_1);
                    var R14_2 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, R14_1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, R14_2, R14);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((R14_1 & 1u) << 5), 0b1111_1111);
            }
        }

        /// <summary>
        /// Has the same behaviour as FUN_0202DFD4: resets the fields at offsets 0, 80 and 104 of
        /// the object in R0, calls FUN_0202D7EC with R0 and R1 unchanged, and returns the object
        /// pointer. Only the addresses used for timing, resume and jump checks differ.
        /// </summary>
        public static void FUN_0202DFF8(RecompContext ctx)
        {
            Recomp.NoteEntry(33742840u);
            {
                var R14 = ctx.R14 & 4294967294u;
                // Resuming at this function's call site bypasses the reset and the call, exactly
                // as in the sibling function.
                if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(33742868u))
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(33742816u, 4u, true) + CPUTiming.FetchCycles(33742848u, 10u, true);
                    Recomp.NoteBlock(ctx, 33742840u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                        Recomp.HandleEvents(ctx, 33742840u);
                    var R13 = ctx.R13;
                    var _frame_116_1013_8 = R13 - 8u;
                    Memory.Write32(_frame_116_1013_8, ctx.R4);
                    Memory.Write32(_frame_116_1013_8 + 4u, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_116_1013_8, 2u, true);
                    ctx.R13 = R13 - 8u;
                    var R0 = ctx.R0;
                    uint value_116_1037 = 0u;
                    uint _value_116_1037 = R0 + value_116_1037;
                    uint result_116_1037 = _value_116_1037;
                    ctx.C = result_116_1037 < R0;
                    ctx.V = (int)((R0 ^ result_116_1037) & (value_116_1037 ^ result_116_1037)) < 0;
                    ctx.R4 = result_116_1037;
                    // Charges the word read for the constant stored at offset 0, which is the same
                    // value the other two reset paths write.
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(33742872u);
                    ctx.R2 = 34582404u;
                    ctx.R3 = Loads.Word(ctx.R4 + 80u);
                    Memory.Write32(ctx.R4, ctx.R2);
                    ctx.R2 = 3u;
                    ctx.R3 = ctx.R3 & ~ctx.R2;
                    ctx.R2 = 0u;
                    Memory.Write32(ctx.R4 + 104u, ctx.R2);
                    ctx.R2 = 4u;
                    var value_116_1062 = ctx.R3 & ~ctx.R2;
                    var result_116_1062 = value_116_1062;
                    ctx.N = (int)result_116_1062 < 0;
                    ctx.Z = result_116_1062 == 0;
                    ctx.R3 = result_116_1062;
                    Memory.Write32(ctx.R4 + 80u, ctx.R3);
                    Scheduler.Cycles += CPUTiming.JumpCycles(33740780u, true);
                    ctx.R14 = 33742869u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(33742868u);
                    // The helper receives the object in R0, already reset, since the three stores
                    // above happen before the call.
                    Funcs.FUN_0202D7EC(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding) { bool labelResume_116_1073 = LibRecomp.ARM9.Recomp.TryResumeAt(33742868u); if (!labelResume_116_1073) { return; } }
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33742848u, 2u, true);
                var R4 = ctx.R4;
                uint value_116_1130 = 0u;
                uint _value_116_1130 = R4 + value_116_1130;
                uint result_116_1130 = _value_116_1130;
                ctx.N = (int)result_116_1130 < 0;
                ctx.Z = result_116_1130 == 0;
                ctx.C = result_116_1130 < R4;
                ctx.V = (int)((R4 ^ result_116_1130) & (value_116_1130 ^ result_116_1130)) < 0;
                // Returns the saved object pointer in R0 with flags from the zero-add move, so a
                // null object would set Z.
                ctx.R0 = result_116_1130;
                var _frame_116_1148_8 = ctx.R13;
                var _frame_116_1148_0 = _frame_116_1148_8;
                ctx.R4 = Memory.Read32(_frame_116_1148_0);
                var R14_1 = Memory.Read32(_frame_116_1148_0 + 4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_frame_116_1148_0, 2u, false);
                ctx.R13 = _frame_116_1148_8 + 8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(R14_1, (R14_1 & 1u) != 0u);
                if ((R14_1 & 4294967294u) != R14)
                {
                    // Same span check as the sibling function, using this function's own start and
                    // length.
                    if ((R14_1 & 4294967294u) - 33742842u < 34u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0202DFF8", 33742870u, R14_1);
                    var R14_2 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, R14_1);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, R14_2, R14);
                }
                ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((R14_1 & 1u) << 5), 0b1111_1111);
            }
        }
    }
}
