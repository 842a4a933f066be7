/*
 * Two Thumb routines run as C# over a shared RecompContext, Memory and Scheduler. FUN_0205F324
 * passes the words at offsets 8 and 0xC of the structure at r0 in r0:r1, and the words at offsets
 * 0 and 4 in r2:r3, to FUN_020185C8. It adds the 64-bit pair at 0x10 to the returned r0:r1 and
 * stores the sum back at offsets 0 and 4. It returns the sum's high word, or, when r1 was nonzero,
 * the r1 result of a second FUN_020185C8 call. FUN_0205F358 replaces the word at [r0] with
 * word*[r0+4]+[r0+8] and returns its top 16 bits, scaled by r1 when r1 is nonzero. Both add cycles
 * to the Scheduler per block, can resume just after a call, and finish by matching a popped return
 * address against the caller's.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Expects r0 to point at a structure with words from offset 0 to 0x14 and r1 to hold a
        /// value whose zeroness selects the second call; the structure's first two words are
        /// overwritten.
        /// </summary>
        public static void FUN_0205F324(RecompContext ctx) {
            Recomp.NoteEntry(0x0205F324);
            uint targetAddr = ctx.R14 & ~1U;
            uint val;
            // A pending resume jumps straight past the matching call, skipping the prologue; the
            // registers and stack in ctx are used as they already stand.
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0205F336)) goto L0205F336;
                if (Recomp.TakePendingResume(0x0205F352)) goto L0205F352;
                if (Recomp.TakePendingResume(0x0205F354)) goto L0205F354;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205F320, 9, true);
            Recomp.NoteBlock(ctx, 0x0205F324);
            // Pending scheduler events run before the body once the cycle count reaches the next
            // event time.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205F324);
            /* push {r3, r4, r5, lr} */ {
                uint sp = ctx.R13;
                uint _ptr = sp - 16;
                Memory.Write32(_ptr + 0, ctx.R3);
                Memory.Write32(_ptr + 4, ctx.R4);
                Memory.Write32(_ptr + 8, ctx.R5);
                Memory.Write32(_ptr + 12, ctx.R14);
                // The words are stored below sp before sp is lowered, and the sequential-access
                // saving for four words is taken off the cycle count.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ptr, 4, true);
                ctx.R13 = sp - 16;
            }
            /* mov r5, r0 */
            ctx.R5 = ctx.R0;
            /* adds r4, r1, #0 */
            {
                uint a = ctx.R1;
                uint imm = 0;
                uint _result = a + imm;
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < a;
                ctx.V = (int)((a ^ _result) & (imm ^ _result)) < 0;
                ctx.R4 = _result;
            }
            /* ldr r0, [r5, #0x8] */
            ctx.R0 = Loads.Word(ctx.R5 + 0x8);
            /* ldr r1, [r5, #0xc] */
            ctx.R1 = Loads.Word(ctx.R5 + 0xC);
            /* ldr r2, [r5] */
            ctx.R2 = Loads.Word(ctx.R5 + 0x0);
            /* ldr r3, [r5, #0x4] */
            ctx.R3 = Loads.Word(ctx.R5 + 0x4);
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            // The return address is the resume point 0x0205F336 with bit 0 set to mark Thumb
            // state.
            ctx.R14 = 0x0205F337;
            Recomp.PushActiveCall(0x0205F336);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            // If an unwind is in progress and cannot resume here, the function returns at once
            // without writing the structure.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F336)) return;
        L0205F336:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205F320, 5, true) + CPUTiming.FetchCycles(0x0205F340, 3, true);
            /* ldr r2, [r5, #0x10] */
            ctx.R2 = Loads.Word(ctx.R5 + 0x10);
            /* ldr r3, [r5, #0x14] */
            ctx.R3 = Loads.Word(ctx.R5 + 0x14);
            {
                // Low words are added first, with the carry found by wraparound: 0xFFFFFFFF + 2
                // gives 1, which is below 0xFFFFFFFF, so C is set.
                uint x = ctx.R2;
                uint y = ctx.R0;
                uint sum = x + y;
                ctx.C = sum < x;
                ctx.R0 = sum;
            }
            // The high word is [r5+0x14] plus the returned r1 plus that carry; overflow out of the
            // high word is dropped.
            ctx.R3 = ctx.R3 + ctx.R1 + (ctx.C ? 1U : 0U);
            /* str r0, [r5] */
            Memory.Write32(ctx.R5 + 0x0, ctx.R0);
            /* str r3, [r5, #0x4] */
            Memory.Write32(ctx.R5 + 0x4, ctx.R3);
            /* tst r4, r4 */
            {
                uint _res = ctx.R4;
                ctx.Z = _res == 0;
            }
            // When the original r1 is zero, the high word of the sum becomes the return value and
            // the second call is skipped.
            if (ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F354, true);
                goto L0205F354;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205F340, 6, true);
            /* mov r0, r3 */
            ctx.R0 = ctx.R3;
            /* mov r1, #0 */
            ctx.R1 = 0;
            /* mov r3, #0 */
            ctx.R3 = 0;
            /* adds r2, r4, #0 */
            {
                // The second call gets the sum's high word in r0 and the original r1 in r2, with
                // r1 and r3 zeroed.
                uint a = ctx.R4;
                uint imm = 0;
                uint _result = a + imm;
                ctx.N = (int)(_result) < 0;
                ctx.Z = _result == 0;
                ctx.C = _result < a;
                ctx.V = (int)((a ^ _result) & (imm ^ _result)) < 0;
                ctx.R2 = _result;
            }
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020185C8, false);
            ctx.R14 = 0x0205F353;
            Recomp.PushActiveCall(0x0205F352);
            Funcs.FUN_020185C8(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205F352)) return;
        L0205F352:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205F340, 1, true);
            /* mov r3, r1 */
            ctx.R3 = ctx.R1;
        // Both paths meet here with the return value in r3.
        L0205F354:
            for (;;) {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205F340, 2, true);
                /* adds r0, r3, #0 */
                {
                    uint a = ctx.R3;
                    uint imm = 0;
                    uint _result = a + imm;
                    ctx.N = (int)(_result) < 0;
                    ctx.Z = _result == 0;
                    ctx.C = _result < a;
                    ctx.V = (int)((a ^ _result) & (imm ^ _result)) < 0;
                    ctx.R0 = _result;
                }
                /* pop {r3, r4, r5, pc} */ {
                    // The popped return address chooses the exit: the caller's address returns
                    // normally, the epilogue address reruns this loop, other addresses inside this
                    // body throw, and anything else becomes an indirect jump followed by a tail
                    // jump.
                    uint sp = ctx.R13; uint _ptr = sp;
                    ctx.R3 = Memory.Read32(_ptr + 0);
                    ctx.R4 = Memory.Read32(_ptr + 4);
                    ctx.R5 = Memory.Read32(_ptr + 8);
                    val = Memory.Read32(_ptr + 12);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ptr, 4, false);
                    ctx.R13 = sp + 16;
                    Scheduler.Cycles += CPUTiming.JumpCycles(val, (val & 1U) != 0);
                    if ((val & ~1U) == targetAddr) goto exitLoop;
                    if ((val & ~1U) == 0x0205F354) continue;
                    // Unsigned subtraction makes addresses below 0x0205F326 wrap to large values,
                    // so only 0x0205F326 through 0x0205F357 throw.
                    if (((val & ~1U) - 0x0205F326) < 50) throw Recomp.JumpError("FUN_0205F324", 0x0205F356, val);
                    {
                        uint tmp = ctx.R14;
                        Recomp.IndirectJump(ctx, val);
                        Recomp.TailJump(ctx, tmp, targetAddr);
                    }
                }
                break;
            }
        exitLoop:
            /* static Thumb return: bx lr */
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (((val & 1U) != 0) ? 0x20U : 0U), 0xFF);
            return;
        }

        /// <summary>
        /// Expects r0 to point at three words used as value, multiplier and addend, and r1 to hold
        /// a bound or zero; the value word is replaced by value*multiplier+addend, wrapping modulo
        /// 2^32.
        /// </summary>
        public static void FUN_0205F358(RecompContext ctx) {
            Recomp.NoteEntry(0x0205F358);
            uint targetAddr = ctx.R14 & ~1U;
            uint val;
            if (Recomp.HasPendingResume) {
                if (Recomp.TakePendingResume(0x0205F36E)) goto L0205F36E;
                if (Recomp.TakePendingResume(0x0205F374)) goto L0205F374;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205F340, 4, true) + CPUTiming.FetchCycles(0x0205F360, 5, true);
            Recomp.NoteBlock(ctx, 0x0205F358);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0205F358);
            /* push {r4, lr} */ {
                uint sp = ctx.R13;
                uint _ptr = sp - 8;
                Memory.Write32(_ptr + 0, ctx.R4);
                Memory.Write32(_ptr + 4, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_ptr, 2, true);
                ctx.R13 = sp - 8;
            }
            /* ldr r3, [r0, #0x4] */
            ctx.R3 = Loads.Word(ctx.R0 + 0x4);
            /* ldr r2, [r0] */
            ctx.R2 = Loads.Word(ctx.R0 + 0x0);
            /* ldr r4, [r0, #0x8] */
            ctx.R4 = Loads.Word(ctx.R0 + 0x8);
            /* mul r2, r3, r2 */
            ctx.R2 = ctx.R3 * ctx.R2;
            /* add r2, r4, r2 */
            ctx.R2 = ctx.R4 + ctx.R2;
            /* str r2, [r0] */
            Memory.Write32(ctx.R0 + 0x0, ctx.R2);
            /* cmp r1, #0 */ {
                // Comparing with zero sets only Z and V; V is always false, and N and C keep their
                // earlier values.
                uint a = ctx.R1;
                uint imm = 0;
                uint _result = a - imm;
                ctx.Z = _result == 0;
                ctx.V = (int)((a ^ imm) & (a ^ _result)) < 0;
            }
            if (!ctx.Z) {
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F36E, true);
                goto L0205F36E;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205F360, 2, true);
            /* lsr r0, r2, #16 */
            ctx.R0 = ctx.R2 >> 16;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x0205F374, true);
            goto L0205F374;
        L0205F36E:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x0205F360, 3, true);
            /* lsr r0, r2, #16 */
            ctx.R0 = ctx.R2 >> 16;
            /* mul r1, r0, r1 */
            ctx.R1 = ctx.R0 * ctx.R1;
            /* lsr r0, r1, #16 */
            ctx.R0 = ctx.R1 >> 16;
        L0205F374:
            do {
                // Shifting left, then right, by 16 keeps only the low 16 bits of r0; N always ends
                // false and C takes bit 15 of the shifted value.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0205F360, 3, true);
                /* lsls r0, r0, #16 */
                ctx.R0 = ctx.R0 << 16;
                /* lsrs r0, r0, #16 */
                {
                    uint _b = ctx.R0;
                    uint _a = _b >> 16;
                    ctx.N = (int)_a < 0;
                    ctx.Z = _a == 0;
                    ctx.C = (_b & 0x8000U) != 0;
                    ctx.R0 = _a;
                }
                /* pop {r4, pc} */ {
                    uint sp = ctx.R13; uint _ptr = sp;
                    ctx.R4 = Memory.Read32(_ptr + 0);
                    val = Memory.Read32(_ptr + 4);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_ptr, 2, false);
                    ctx.R13 = sp + 8;
                    Scheduler.Cycles += CPUTiming.JumpCycles(val, (val & 1U) != 0);
                    if ((val & ~1U) == targetAddr) goto exitLoop;
                    // A return to 0x0205F36E re-enters the scaling path, and one to 0x0205F374
                    // repeats the mask and pop through the while condition.
                    if ((val & ~1U) == 0x0205F36E) goto L0205F36E;
                }
            } while ((val & ~1U) == 0x0205F374);
            // Only 0x0205F35A through 0x0205F379 throw; other addresses take an indirect jump and
            // a tail jump, then fall into the exit.
            if (((val & ~1U) - 0x0205F35A) < 32) throw Recomp.JumpError("FUN_0205F358", 0x0205F378, val);
            {
                uint tmp = ctx.R14;
                Recomp.IndirectJump(ctx, val);
                Recomp.TailJump(ctx, tmp, targetAddr);
            }
        exitLoop:
            /* static Thumb return: bx lr */
            ctx.WriteCPSR((ctx.CPSR & ~0x20U) | (((ctx.R14 & 1U) != 0) ? 0x20U : 0U), 0xFF);
            return;
        }
    }
}
