/*
 * Builds a new table of 20-byte entries for the object whose address is in r0 and records the
 * table in that object. The function saves r3–r7 and lr on the emulated stack, passes r1*20 to
 * FUN_020A8BA0, and uses the r0 it gets back as the table base. A loop fills entries 0 to r1-1.
 * The base, the count and the address of the last entry are then stored at offsets 32, 36 and 28
 * of the object, and the pop returns through the saved lr. Blocks add their fetch cost to
 * Scheduler.Cycles as they run. The pending-resume checks let an unwound call chain re-enter at
 * the labels after the call and in the loop.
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
            /// On entry r0 is the object and r1 is the entry count. On exit r0 holds the address of
            /// the last entry and r1 holds (count-1)*20; r3–r7 are restored from the stack.
            /// </summary>
            public static void FUN_020AC184(RecompContext ctx)
            {
                Recomp.NoteEntry(0x020AC184u);
                // This is the caller's return address with the Thumb bit cleared. The final pop
                // compares the popped pc with it to tell a plain return from any other jump.
                uint current_link = unchecked(ctx.R14 & ~1u);
                // When the emulator is resuming a call chain after unwinding, control jumps
                // straight to the recorded label and skips the prologue. Each TakePendingResume
                // call consumes a match, so at most one of these branches is taken.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x020AC192u)) goto L_020AC192;
                    if (Recomp.TakePendingResume(0x020AC19Cu)) goto L_020AC19C;
                    if (Recomp.TakePendingResume(0x020AC1AEu)) goto L_020AC1AE;
                    if (Recomp.TakePendingResume(0x020AC1B2u)) goto L_020AC1B2;
                }
                // Charges the entry block's fetch cycles first, so that HandleEvents sees the
                // updated count. Pending scheduler events run as soon as the count reaches
                // NextEvent.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC180u, 7, true);                                  // push {r3-r7, lr}
                Recomp.NoteBlock(ctx, 0x020AC184u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AC184u);
                {
                        // Emulates push {r3-r7, lr}: six words are stored upward from sp-24, with
                        // the lowest register at the lowest address. The pop at the end reads them
                        // back in the same order. The sequential-access discount is taken after
                        // the six stores, and sp moves down by 24 only after all writes.
                        uint __base__ = unchecked(ctx.R13);
                        uint __end__ = unchecked(__base__ - 24u);
                        // push r3-r7, lr
                        Memory.Write32(__end__, ctx.R3);
                        Memory.Write32(unchecked(__end__ + 4u), ctx.R4);
                        Memory.Write32(unchecked(__end__ + 8u), ctx.R5);
                        Memory.Write32(unchecked(__end__ + 12u), ctx.R6);
                        Memory.Write32(unchecked(__end__ + 16u), ctx.R7);
                        Memory.Write32(unchecked(__end__ + 20u), ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(__end__, 6, true);
                        ctx.R13 = unchecked(__base__ - 24u);
                }
                // r5 keeps the object address across the call, because the call's result replaces
                // r0.
                ctx.R5 = unchecked(ctx.R0);                                                                        // mov r5, r0
                {
                        // r4 keeps the entry count. Adding zero leaves the result equal to the
                        // input, so C and V always come out cleared here.
                        uint __lhs__ = ctx.R1;
                        uint __rhs__ = 0u;
                        uint __result__ = unchecked(__lhs__ + __rhs__);
                        ctx.C = __result__ < __lhs__;
                        ctx.V = ((__lhs__ ^ __result__) & (__rhs__ ^ __result__)) >> 31 != 0u;
                        ctx.R4 = unchecked(__result__);                                                            // add r4, r1, #0
                }
                // The size passed to FUN_020A8BA0 is count*20, one 20-byte entry per element; for
                // example, a count of 8 gives 160. N and Z follow the product.
                ctx.R0 = 20u;                                                                                      // mov r0, #20
                ctx.R0 = unchecked(ctx.R4 * ctx.R0);                                                               // mul r0, r4
                ctx.N = (int)unchecked(ctx.R0) < 0;
                ctx.Z = unchecked(ctx.R0) == 0u;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A8BA0u, true);                                       // bl FUN_020a8ba0
                // The return address has bit 0 set so that the return lands in Thumb state at
                // 0x020AC192. PushActiveCall and PopActiveCall bracket the call so an unwind can
                // resume here; if unwinding goes past this point, the function returns at once.
                ctx.R14 = 0x020AC193u;
                Recomp.PushActiveCall(0x020AC192u);
                Funcs.FUN_020A8BA0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020AC192u)) return;
            L_020AC192:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC180u, 5, true);
                // r1 is the loop index, r6 and r3 both hold zero for the stored fields, and r7
                // holds the constant 0x01000001 for offsets 0 and 8. The branch enters the loop at
                // its test, so a count of zero or below writes no entries.
                ctx.R1 = 0u;                                                                                       // mov r1, #0
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020AC1C8u);
                ctx.R7 = 16777217u;                                                                                // ldr r7, =0x01000001
                ctx.R6 = unchecked(ctx.R1);                                                                        // mov r6, r1
                ctx.R3 = unchecked(ctx.R1);                                                                        // mov r3, r1
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC1B2u, true);                                       // b L_020ac1b2
                goto L_020AC1B2;
            L_020AC19C:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC180u, 2, true) + CPUTiming.FetchCycles(0x020AC1A0u, 2, true);
                Recomp.NoteBlock(ctx, 0x020AC19Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020AC19Cu);
                // Entry address = base + index*20. For example, base 0x02200000 and index 2 give
                // 0x02200028.
                ctx.R2 = 20u;                                                                                      // mov r2, #20
                ctx.R2 = unchecked(ctx.R1 * ctx.R2);                                                               // mul r2, r1
                ctx.R2 = unchecked(ctx.R0 + ctx.R2);                                                               // adds r2, r0, r2
                // Only Z is taken from the adds. When the computed entry address is zero, the five
                // field stores are skipped and control goes straight to the store at L_020AC1AE.
                ctx.Z = unchecked(ctx.R2) == 0u;
                if (ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC1AEu, true);                               // beq L_020ac1ae
                        goto L_020AC1AE;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1A0u, 5, true);
                // Each entry gets five words: the constant at +0 and +8, and zero at +4, +12 and
                // +16.
                Memory.Write32(unchecked(ctx.R2), ctx.R7);                                                         // str r7, [r2]
                Memory.Write32(unchecked(ctx.R2 + 4u), ctx.R6);                                                    // str r6, [r2, #4]
                Memory.Write32(unchecked(ctx.R2 + 8u), ctx.R7);                                                    // str r7, [r2, #8]
                Memory.Write32(unchecked(ctx.R2 + 12u), ctx.R6);                                                   // str r6, [r2, #12]
                Memory.Write32(unchecked(ctx.R2 + 16u), ctx.R6);                                                   // str r6, [r2, #16]
            // Both the store path and the zero-address branch reach this point. It writes r3,
            // which is zero, at +16 of r2 and advances the index before the loop test.
            L_020AC1AE:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1A0u, 2, true);
                Memory.Write32(unchecked(ctx.R2 + 16u), ctx.R3);                                                   // str r3, [r2, #16]
                ctx.R1 = unchecked(ctx.R1 + 1u);                                                                   // add r1, #1
            L_020AC1B2:
                do {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x020AC1A0u, 2, true);
                        {
                                // Signed compare of index against count: blt is taken when N
                                // differs from V, so the body runs for indices 0 to count-1. For a
                                // count of 3, the indices are 0, 1 and 2.
                                uint __lhs__ = ctx.R1;
                                uint __rhs__ = ctx.R4;
                                uint __result__ = unchecked(__lhs__ - __rhs__);                                    // cmp r1, r4
                                ctx.N = (int)__result__ < 0;
                                ctx.V = ((__lhs__ ^ __rhs__) & (__lhs__ ^ __result__)) >> 31 != 0u;
                                if (ctx.N != ctx.V) {
                                        Scheduler.Cycles += CPUTiming.JumpCycles(0x020AC19Cu, true);               // blt L_020ac19c
                                        goto L_020AC19C;
                                }
                        }
                        Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020AC1A0u, 5, true) + CPUTiming.FetchCycles(0x020AC1C0u, 3, true);
                        // The loop is done. r1 becomes (count-1)*20, the byte offset of the last
                        // entry. For count 8 that is 140, so +28 of the object gets base+140, +32
                        // gets the base and +36 gets 8.
                        ctx.R2 = unchecked(ctx.R4 - 1u);                                                           // sub r2, r4, #1
                        ctx.R1 = 20u;                                                                              // mov r1, #20
                        ctx.R1 = unchecked(ctx.R2 * ctx.R1);                                                       // mul r1, r2
                        // The base is stored before r0 is advanced, so offset 32 keeps the start
                        // of the table and offset 28 gets its last entry.
                        Memory.Write32(unchecked(ctx.R5 + 32u), ctx.R0);                                           // str r0, [r5, #32]
                        {
                                uint __lhs__ = ctx.R0;
                                uint __rhs__ = ctx.R1;
                                uint __result__ = unchecked(__lhs__ + __rhs__);                                    // add r0, r0, r1
                                ctx.N = (int)__result__ < 0;
                                ctx.Z = __result__ == 0u;
                                ctx.C = __result__ < __lhs__;
                                ctx.V = ((__lhs__ ^ __result__) & (__rhs__ ^ __result__)) >> 31 != 0u;
                                ctx.R0 = unchecked(__result__);
                        }
                        Memory.Write32(unchecked(ctx.R5 + 36u), ctx.R4);                                           // str r4, [r5, #36]
                        Memory.Write32(unchecked(ctx.R5 + 28u), ctx.R0);                                           // str r0, [r5, #28]
                        // !!! main pop
                        {
                                // Emulates pop {r3-r7, pc}: it restores the five saved registers,
                                // takes the saved lr as the destination and releases the 24 stack
                                // bytes.
                                uint __base__ = unchecked(ctx.R13);
                                ctx.R3 = Memory.Read32(__base__);
                                ctx.R4 = Memory.Read32(unchecked(__base__ + 4u));
                                ctx.R5 = Memory.Read32(unchecked(__base__ + 8u));
                                ctx.R6 = Memory.Read32(unchecked(__base__ + 12u));
                                ctx.R7 = Memory.Read32(unchecked(__base__ + 16u));
                                uint __dest__ = Memory.Read32(unchecked(__base__ + 20u));
                                Scheduler.Cycles -= CPUTiming.SequentialSaving(__base__, 6, false);
                                ctx.R13 = unchecked(__base__ + 24u);
                                Scheduler.Cycles += CPUTiming.JumpCycles(__dest__, (__dest__ & 1u) != 0u);
                                // Normal return: the popped address matches the caller's link.
                                // CPSR's Thumb bit is set from bit 0 of that address, and the
                                // method returns to its C# caller.
                                if ((__dest__ & ~1u) == current_link)
                                {
                                        ctx.WriteCPSR(unchecked(ctx.CPSR & ~(1u << 5)) | (__dest__ & 1u) << 5, 0x000000FF);
                                        return;
                                }
                                // Any other destination is dispatched. A label in this function
                                // continues here. An address inside this function's range without
                                // a label raises a jump error. Anything else goes through
                                // IndirectJump and then TailJump with the caller's link.
                                switch (__dest__ & ~1u)
                                {
                                        case 0x020AC19Cu: goto L_020AC19C;
                                        case 0x020AC1AEu: goto L_020AC1AE;
                                        case 0x020AC1B2u: goto L_020AC1B2;
                                        default:
                                        {
                                                if ((__dest__ & ~1u) >= 0x020AC186u && (__dest__ & ~1u) < 0x020AC1CCu)
                                                {
                                                        throw Recomp.JumpError("FUN_020AC184", 0x020AC1C4u, __dest__);
                                                }
                                                uint _lr_ = ctx.R14;
                                                Recomp.IndirectJump(ctx, __dest__);
                                                Recomp.TailJump(ctx, _lr_, current_link);
                                                ctx.WriteCPSR(unchecked(ctx.CPSR & ~(1u << 5)) | (__dest__ & 1u) << 5, 0x000000FF);
                                                return;
                                        }
                                }
                        }
                        // !!! end main pop
                        // unreachable
                } while (false);
            }
        }
    }
}
