/*
 * Five Thumb routines run as C# methods over a shared RecompContext. Each one adds fetch and jump
 * costs to Scheduler.Cycles, services due events at block entry, keeps the guest stack in Memory,
 * and ends by comparing its return target with the caller's return address taken at entry.
 * FUN_0206CA10 calls through a function pointer reached from offset 168 of the object in R0, then
 * calls FUN_0202716C. FUN_0206CA2C branches to a fixed literal address, and FUN_0206CA34 copies
 * three words within one object. FUN_0206CA48 and FUN_0206CA5C call helpers on parts of the object
 * in R0, zero the word that its offset-8 field points to, and return the object in R0. Each direct
 * call is wrapped in PushActiveCall/PopActiveCall, and the labels after calls double as resume
 * points when a resume is pending on entry.
 */
using LibRecomp;
using System;
using NTRModern;
using NTRModern.ARM9;
using LibRecomp.ARM9;
using static LibRecomp.ARM9.Loads;
namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Keeps the object from R0 in R4 across both calls. If the word at object+168 is
            /// non-zero, it follows that pointer to its first word, reads the entry 24 bytes
            /// further on, and calls it with R0 still holding the pointer. It then calls
            /// FUN_0202716C with the object and pops R4 and the return address from its 8-byte
            /// frame.
            /// </summary>
            public static void FUN_0206CA10(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0206CA10u);
                // This is the caller's return address with the Thumb bit cleared; the address
                // popped at exit is compared with it to choose between a plain return and a jump.
                uint __retFlag = ctx.R14 & ~(uint)1;
                // When a resume is pending, execution jumps past the call whose return address
                // matches: 0x0206CA22 follows the indirect call and 0x0206CA28 follows
                // FUN_0202716C. The prologue is not rerun on this path.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CA22u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CA28u)) goto L1;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA00u, 6, thumb: true));
                Recomp.NoteBlock(ctx, 0x0206CA10u);
                // Scheduler events are serviced only here, at block entry, and only once the cycle
                // counter has reached NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206CA10u);
                }
                uint __texpr_0 = ctx.R13;
                uint __spOld_1 = __texpr_0;
                uint __addr_2 = __spOld_1 - (uint)(8);
                // Emulates PUSH {R4, LR}: R4 goes to the lower address and the link value 4 bytes
                // above it; SequentialSaving then reduces the charge for the two-store burst.
                Memory.Write32(__addr_2, ctx.R4);
                Memory.Write32(__addr_2 + (uint)(4), ctx.R14);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(__addr_2, 2, true));
                ctx.R13 = __spOld_1 - (uint)(8);
                ctx.R4 = ctx.R0;
                ctx.R0 = ctx.R0 + (uint)(168);
                // R0 becomes the word at object+168; for an object at 0x02100000 that is the word
                // at 0x021000A8.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                uint __r0_3 = ctx.R0;
                uint __r1_4 = 0u;
                uint __res_5 = __r0_3 - __r1_4;
                {
                    // All four CMP R0,#0 flags are written to ctx, but only Z decides the branch
                    // below.
                    ctx.N = (int)__res_5 < 0;
                    ctx.Z = __res_5 == 0;
                    ctx.C = __r0_3 >= __r1_4;
                    ctx.V = ((__r0_3 ^ __r1_4) & (__r0_3 ^ __res_5)) >> 31 != 0;
                }
                uint __fnptr_6;
                // Z set means the word was zero, so the indirect call is skipped and only the
                // branch cost is charged.
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206CA22u, thumb: true));
                }
                else
                {
                    Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA00u, 2, thumb: true) + CPUTiming.FetchCycles(0x0206CA20u, 1, thumb: true));
                    // The first load reads the first word of the block R0 points to, and the
                    // second reads 24 bytes into what that word points at; that value is the call
                    // target.
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0);
                    ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R1 + (uint)(24));
                    __fnptr_6 = ctx.R1;
                    // 33999395 is 0x0206CA22 with bit 0 set, the Thumb return address after this
                    // call, matching the first resume address.
                    ctx.R14 = 33999395u;
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(__fnptr_6, (__fnptr_6 & 1) != 0));
                    ctx.R14 = 33999395u;
                    // LookupFunc maps the guest address to its method; bit 0 of the target was
                    // already passed to JumpCycles to choose Thumb or ARM timing.
                    LibRecomp.ARM9.Recomp.LookupFunc(__fnptr_6)(ctx);
                    // If an unwind is under way and this frame cannot resume at 0x0206CA22, the
                    // method returns without popping its frame; otherwise it continues at L0.
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206CA22u)) return;
                }
                L0:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA20u, 3, thumb: true));
                // ADDS R0,R4,#0 copies the saved object back into R0 as the argument; because zero
                // is added, C and V always come out clear.
                uint __r0_10 = ctx.R4;
                uint __r1_11 = 0u;
                uint __res_12 = __r0_10 + __r1_11;
                ctx.N = (int)__res_12 < 0;
                ctx.Z = __res_12 == 0;
                ctx.C = __res_12 < __r0_10;
                ctx.V = ((__r0_10 ^ __res_12) & (__r1_11 ^ __res_12)) >> 31 != 0;
                ctx.R0 = __res_12;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0202716Cu, thumb: true));
                // 0x0206CA28 with bit 0 set; the same address is registered as the active call
                // site for the duration of FUN_0202716C and popped before the unwind check.
                ctx.R14 = 33999401u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0206CA28u);
                Funcs.FUN_0202716C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206CA28u)) return;
                L1:
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x0206CA20u, 1, thumb: true));
                uint __restore_sp_7 = ctx.R13;
                uint __restoreBase_8 = __restore_sp_7;
                // POP {R4, PC}: R4 gets back the value saved at entry, and the saved link value
                // becomes the return target.
                ctx.R4 = Memory.Read32(__restoreBase_8);
                uint __restore_ret_9 = Memory.Read32(__restoreBase_8 + (uint)(4));
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(__restoreBase_8, 2, false));
                ctx.R13 = __restore_sp_7 + (uint)(8);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(__restore_ret_9, (__restore_ret_9 & 1) != 0));
                // In the usual case the popped address equals the entry R14; any other value is
                // handled as a jump.
                if ((__restore_ret_9 & ~(uint)1) != __retFlag)
                {
                    // A popped 0x0206CA22 re-enters at L0, so FUN_0202716C runs again with the
                    // current R4.
                    if ((__restore_ret_9 & ~(uint)1) == 0x0206CA22u) goto L0;
                    // Unsigned range test: (addr - 0x0206CA12) < 24 holds only for 0x0206CA12
                    // through 0x0206CA29, inside this routine, and raises JumpError. Addresses
                    // below 0x0206CA12 wrap to large values and fall through.
                    if ((__restore_ret_9 & ~(uint)1) - (uint)0x0206CA12u < 24u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206CA10", 0x0206CA28u, __restore_ret_9);
                    uint __saveRet_13 = ctx.R14;
                    // For any other target, IndirectJump runs the code there, and TailJump then
                    // gets R14 as it was before that jump together with the entry return address.
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __restore_ret_9);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __saveRet_13, __retFlag);
                }
                // Sets the CPSR T bit (bit 5, value 32) from bit 0 of the return address, so the
                // instruction-set state matches the return address.
                ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (__restore_ret_9 & 1) << 5, 0xFF);
            }

            /// <summary>
            /// Loads a fixed target from the literal word at 0x0206CA30 into R3 and branches there
            /// with BX. R0–R2 and R14 are left untouched, so the target receives this method's
            /// caller as its return address.
            /// </summary>
            public static void FUN_0206CA2C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0206CA2Cu);
                uint __retFlag = ctx.R14 & ~(uint)1;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA20u, 2, thumb: true));
                Recomp.NoteBlock(ctx, 0x0206CA2Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206CA2Cu);
                }
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x0206CA30u));
                // 33714541 is odd, so the jump is timed and taken as Thumb; bit 0 is masked off
                // for every address comparison below.
                ctx.R3 = 33714541u;
                uint __fnptr_0 = ctx.R3;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(__fnptr_0, (__fnptr_0 & 1) != 0));
                // The addresses are equal only if the target is the caller's own return address;
                // in that case the method just returns, setting T from R14.
                if ((__fnptr_0 & ~(uint)1) != __retFlag)
                {
                    // A target in [0x0206CA2E, 0x0206CA34) lies inside this routine and is
                    // rejected with JumpError.
                    if ((__fnptr_0 & ~(uint)1) - (uint)0x0206CA2Eu < 6u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206CA2C", 0x0206CA2Eu, __fnptr_0);
                    uint __saveRet_1 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __fnptr_0);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __saveRet_1, __retFlag);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (ctx.R14 & 1) << 5, 0xFF);
            }

            /// <summary>
            /// Copies the words at offsets 12, 16 and 20 of the object in R0 to offsets 120, 124
            /// and 128 of the same object (84 plus 36, 40, 44). It returns with R0 holding the
            /// third copied word and R2 holding object+84, and uses no stack frame.
            /// </summary>
            public static void FUN_0206CA34(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0206CA34u);
                uint __retFlag = ctx.R14 & ~(uint)1;
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA20u, 6, thumb: true) + CPUTiming.FetchCycles(0x0206CA40u, 3, thumb: true));
                Recomp.NoteBlock(ctx, 0x0206CA34u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206CA34u);
                }
                ctx.R2 = ctx.R0;
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + (uint)(12));
                uint __r0_2 = ctx.R2;
                uint __r1_3 = 84u;
                // Example: an object at 0x02200000 gives R2 = 0x02200054, so the first store lands
                // at 0x02200078.
                uint __res_4 = __r0_2 + __r1_3;
                ctx.N = (int)__res_4 < 0;
                ctx.Z = __res_4 == 0;
                ctx.C = __res_4 < __r0_2;
                ctx.V = ((__r0_2 ^ __res_4) & (__r1_3 ^ __res_4)) >> 31 != 0;
                ctx.R2 = __res_4;
                Memory.Write32(ctx.R2 + (uint)(36), ctx.R1);
                // R1 must be loaded from object+16 before R0 is overwritten by the load from
                // object+20, because R0 is the base for both.
                ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + (uint)(16));
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + (uint)(20));
                Memory.Write32(ctx.R2 + (uint)(40), ctx.R1);
                Memory.Write32(ctx.R2 + (uint)(44), ctx.R0);
                // The method returns by branching to the link register; bit 0 of R14 selects Thumb
                // or ARM for the caller.
                uint __fnptr_5 = ctx.R14;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(__fnptr_5, (__fnptr_5 & 1) != 0));
                if ((__fnptr_5 & ~(uint)1) != __retFlag)
                {
                    // A target in [0x0206CA36, 0x0206CA46) lies inside this routine and raises
                    // JumpError.
                    if ((__fnptr_5 & ~(uint)1) - (uint)0x0206CA36u < 16u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206CA34", 0x0206CA44u, __fnptr_5);
                    uint __saveRet_6 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __fnptr_5);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __saveRet_6, __retFlag);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (ctx.R14 & 1) << 5, 0xFF);
            }

            /// <summary>
            /// Calls FUN_0206BA04 on object+36, then writes zero to the address held at object+8.
            /// It returns the object in R0, with R4 restored from the 8-byte frame.
            /// </summary>
            public static void FUN_0206CA48(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0206CA48u);
                uint __retFlag = ctx.R14 & ~(uint)1;
                // There is one resume point: if 0x0206CA52 is pending, the prologue and call are
                // skipped and execution continues at the epilogue with the registers currently in
                // ctx.
                if (!(LibRecomp.ARM9.Recomp.HasPendingResume && LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CA52u)))
                {
                    Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA40u, 5, thumb: true));
                    Recomp.NoteBlock(ctx, 0x0206CA48u);
                    if (Scheduler.Cycles >= Scheduler.NextEvent)
                    {
                        Recomp.HandleEvents(ctx, 0x0206CA48u);
                    }
                    uint __texpr_0 = ctx.R13;
                    uint __spOld_1 = __texpr_0;
                    uint __addr_2 = __spOld_1 - (uint)(8);
                    Memory.Write32(__addr_2, ctx.R4);
                    Memory.Write32(__addr_2 + (uint)(4), ctx.R14);
                    Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(__addr_2, 2, true));
                    ctx.R13 = __spOld_1 - (uint)(8);
                    ctx.R4 = ctx.R0;
                    uint __r0_3 = ctx.R0;
                    uint __r1_4 = 36u;
                    uint __res_5 = __r0_3 + __r1_4;
                    ctx.N = (int)__res_5 < 0;
                    ctx.Z = __res_5 == 0;
                    ctx.C = __res_5 < __r0_3;
                    ctx.V = ((__r0_3 ^ __res_5) & (__r1_4 ^ __res_5)) >> 31 != 0;
                    ctx.R0 = __res_5;
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206BA04u, thumb: true));
                    // 0x0206CA52 with bit 0 set, the Thumb address just after the call.
                    ctx.R14 = 33999443u;
                    LibRecomp.ARM9.Recomp.PushActiveCall(0x0206CA52u);
                    Funcs.FUN_0206BA04(ctx);
                    LibRecomp.ARM9.Recomp.PopActiveCall();
                    if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206CA52u)) return;
                }
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x0206CA40u, 5, thumb: true));
                // The word at object+8 is used as an address, and the zero is written there rather
                // than into the object; R4 holds the object at this point.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R4 + (uint)(8));
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0, ctx.R1);
                // ADDS R0,R4,#0 puts the object pointer back in R0 as the result; C and V end up
                // clear.
                uint __r0_6 = ctx.R4;
                uint __r1_7 = 0u;
                uint __res_8 = __r0_6 + __r1_7;
                ctx.N = (int)__res_8 < 0;
                ctx.Z = __res_8 == 0;
                ctx.C = __res_8 < __r0_6;
                ctx.V = ((__r0_6 ^ __res_8) & (__r1_7 ^ __res_8)) >> 31 != 0;
                ctx.R0 = __res_8;
                uint __restore_sp_9 = ctx.R13;
                uint __restoreBase_10 = __restore_sp_9;
                ctx.R4 = Memory.Read32(__restoreBase_10);
                uint __restore_ret_11 = Memory.Read32(__restoreBase_10 + (uint)(4));
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(__restoreBase_10, 2, false));
                ctx.R13 = __restore_sp_9 + (uint)(8);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(__restore_ret_11, (__restore_ret_11 & 1) != 0));
                if ((__restore_ret_11 & ~(uint)1) != __retFlag)
                {
                    // A target in [0x0206CA4A, 0x0206CA5C) lies inside this routine and raises
                    // JumpError.
                    if ((__restore_ret_11 & ~(uint)1) - (uint)0x0206CA4Au < 18u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206CA48", 0x0206CA5Au, __restore_ret_11);
                    uint __saveRet_12 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __restore_ret_11);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __saveRet_12, __retFlag);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (__restore_ret_11 & 1) << 5, 0xFF);
            }

            /// <summary>
            /// Saves R3–R7 and LR in a 24-byte frame and writes two literal words into the object
            /// in R0 at offsets 0 and 36. If the word at offset 60 is non-zero, it walks a word
            /// array at offset 484 backward, calling FUN_0206F0BC on each element and using the
            /// count at offset 1520 as the index. It then calls FUN_0202FA5C on object+64 and
            /// FUN_0202B05C on object+36, zeroes the word that object+8 points to, and returns the
            /// object in R0.
            /// </summary>
            public static void FUN_0206CA5C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0206CA5Cu);
                uint __retFlag = ctx.R14 & ~(uint)1;
                // There are six resume points: after each of the three calls, and at the loop body
                // (0x0206CA80), the loop test (0x0206CA90) and the tail (0x0206CA96).
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CA80u)) goto L0;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CA8Au)) goto L1;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CA90u)) goto L2;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CA96u)) goto L3;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CA9Eu)) goto L4;
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(0x0206CAA6u)) goto L5;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA40u, 2, thumb: true) + CPUTiming.FetchCycles(0x0206CA60u, 7, thumb: true));
                Recomp.NoteBlock(ctx, 0x0206CA5Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206CA5Cu);
                }
                uint __texpr_1 = ctx.R13;
                uint __spOld_2 = __texpr_1;
                // PUSH {R3-R7, LR} stores six words: R3 at the lowest address and the link value
                // at the old SP minus 4.
                uint __addr_3 = __spOld_2 - (uint)(24);
                Memory.Write32(__addr_3, ctx.R3);
                Memory.Write32(__addr_3 + (uint)(4), ctx.R4);
                Memory.Write32(__addr_3 + (uint)(8), ctx.R5);
                Memory.Write32(__addr_3 + (uint)(12), ctx.R6);
                Memory.Write32(__addr_3 + (uint)(16), ctx.R7);
                Memory.Write32(__addr_3 + (uint)(20), ctx.R14);
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(__addr_3, 6, true));
                ctx.R13 = __spOld_2 - (uint)(24);
                ctx.R5 = ctx.R0;
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x0206CAB0u));
                // The literal read from 0x0206CAB0 becomes the object's first word; the literal
                // from 0x0206CAB4 goes to offset 36. Both values are used exactly as given.
                ctx.R0 = 34606552u;
                Memory.Write32(ctx.R5, ctx.R0);
                Scheduler.Cycles += (long)(CPUTiming.ReadWordCycles(0x0206CAB4u));
                ctx.R0 = 34606608u;
                Memory.Write32(ctx.R5 + (uint)(36), ctx.R0);
                // A zero at offset 60 skips the whole loop and goes straight to the FUN_0202FA5C
                // call at L3.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + (uint)(60));
                uint __r0_4 = ctx.R0;
                ctx.Z = __r0_4 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206CA96u, thumb: true));
                    goto L3;
                }
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA60u, 9, thumb: true));
                // R4 = 95 << 4 = 1520, the counter's offset. The counter is decremented once
                // before the first test, so a stored count of n gives indices n-1 down to 0.
                ctx.R4 = 95u;
                ctx.R4 = ctx.R4 << 4;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R4);
                // R7 = 121 << 2 = 484, the byte offset of the array; R6 holds object+1520 so that
                // the test at L2 reads the counter through it.
                ctx.R7 = 121u;
                ctx.R0 = ctx.R0 - (uint)(1);
                Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
                ctx.R7 = ctx.R7 << 2;
                ctx.R6 = ctx.R5 + ctx.R4;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206CA90u, thumb: true));
                // The loop is entered at its test, not at its body.
                goto L2;
                L0:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA80u, 5, thumb: true));
                Recomp.NoteBlock(ctx, 0x0206CA80u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0206CA80u);
                }
                // R0 still holds the counter loaded at L2, and the shift turns the index into a
                // byte offset. Example: counter 2 with the object at 0x02300000 loads the word at
                // 0x02300000 + 8 + 484 = 0x023001EC.
                ctx.R0 = ctx.R0 << 2;
                uint __r0_5 = ctx.R5;
                uint __r1_6 = ctx.R0;
                uint __res_7 = __r0_5 + __r1_6;
                ctx.N = (int)__res_7 < 0;
                ctx.Z = __res_7 == 0;
                ctx.C = __res_7 < __r0_5;
                ctx.V = ((__r0_5 ^ __res_7) & (__r1_6 ^ __res_7)) >> 31 != 0;
                ctx.R0 = __res_7;
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + ctx.R7);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206F0BC, thumb: true));
                // 0x0206CA8A with bit 0 set, the return point L1.
                ctx.R14 = 33999499u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0206CA8Au);
                Funcs.FUN_0206F0BC(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206CA8Au)) return;
                L1:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA80u, 3, thumb: true));
                // The counter is reloaded from memory, so whatever value FUN_0206F0BC left at
                // object+1520 is the one that gets decremented.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + ctx.R4);
                ctx.R0 = ctx.R0 - (uint)(1);
                Memory.Write32(ctx.R5 + ctx.R4, ctx.R0);
                L2:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA80u, 3, thumb: true));
                // Loop test, CMP counter,#0 then BGE. V is always clear when subtracting zero, so
                // N == V means counter >= 0 as a signed value. Example: a stored 3 becomes 2, the
                // calls use indices 2, 1, 0, and the counter ends at -1; a stored 0 becomes -1 and
                // no call is made.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6);
                uint ___r0_s196_10 = ctx.R0;
                uint ___r1_s196_11 = 0u;
                uint ___res_s196_12 = ___r0_s196_10 - ___r1_s196_11;
                {
                    ctx.N = (int)___res_s196_12 < 0;
                    ctx.V = ((___r0_s196_10 ^ ___r1_s196_11) & (___r0_s196_10 ^ ___res_s196_12)) >> 31 != 0;
                }
                if (ctx.N == ctx.V)
                {
                    Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0206CA80u, thumb: true));
                    goto L0;
                }
                L3:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA80u, 4, thumb: true));
                // FUN_0202FA5C is called on object+64; this is also where the branch for a zero at
                // offset 60 lands.
                ctx.R0 = ctx.R5;
                uint __r0_13 = ctx.R0;
                uint __r1_14 = 64u;
                uint __res_15 = __r0_13 + __r1_14;
                ctx.N = (int)__res_15 < 0;
                ctx.Z = __res_15 == 0;
                ctx.C = __res_15 < __r0_13;
                ctx.V = ((__r0_13 ^ __res_15) & (__r1_14 ^ __res_15)) >> 31 != 0;
                ctx.R0 = __res_15;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0202FA5Cu, thumb: true));
                ctx.R14 = 33999519u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0206CA9Eu);
                Funcs.FUN_0202FA5C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206CA9Eu)) return;
                L4:
                Scheduler.Cycles += (long)(CPUTiming.FetchCycles(0x0206CA80u, 1, thumb: true) + CPUTiming.FetchCycles(0x0206CAA0u, 3, thumb: true));
                // FUN_0202B05C gets object+36, the field that received the second literal at
                // entry.
                ctx.R0 = ctx.R5;
                uint __r0_16 = ctx.R0;
                uint __r1_17 = 36u;
                uint __res_18 = __r0_16 + __r1_17;
                ctx.N = (int)__res_18 < 0;
                ctx.Z = __res_18 == 0;
                ctx.C = __res_18 < __r0_16;
                ctx.V = ((__r0_16 ^ __res_18) & (__r1_17 ^ __res_18)) >> 31 != 0;
                ctx.R0 = __res_18;
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(0x0202B05C, thumb: true));
                ctx.R14 = 33999527u;
                LibRecomp.ARM9.Recomp.PushActiveCall(0x0206CAA6u);
                Funcs.FUN_0202B05C(ctx);
                LibRecomp.ARM9.Recomp.PopActiveCall();
                if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(0x0206CAA6u)) return;
                L5:
                Scheduler.Cycles += (long)(1 + CPUTiming.FetchCycles(0x0206CAA0u, 5, thumb: true));
                // Same ending as FUN_0206CA48: zero is written to the address stored at object+8,
                // and R0 is set to the object.
                ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R5 + (uint)(8));
                ctx.R1 = 0u;
                Memory.Write32(ctx.R0, ctx.R1);
                uint __r0_19 = ctx.R5;
                uint __r1_20 = 0u;
                uint __res_21 = __r0_19 + __r1_20;
                ctx.N = (int)__res_21 < 0;
                ctx.Z = __res_21 == 0;
                ctx.C = __res_21 < __r0_19;
                ctx.V = ((__r0_19 ^ __res_21) & (__r1_20 ^ __res_21)) >> 31 != 0;
                ctx.R0 = __res_21;
                uint __restore_sp_22 = ctx.R13;
                uint __restoreBase_23 = __restore_sp_22;
                // POP {R3-R7, PC} restores the five registers in the order they were pushed, and
                // the sixth word becomes the return target.
                ctx.R3 = Memory.Read32(__restoreBase_23);
                ctx.R4 = Memory.Read32(__restoreBase_23 + (uint)(4));
                ctx.R5 = Memory.Read32(__restoreBase_23 + (uint)(8));
                ctx.R6 = Memory.Read32(__restoreBase_23 + (uint)(12));
                ctx.R7 = Memory.Read32(__restoreBase_23 + (uint)(16));
                uint __restore_ret_24 = Memory.Read32(__restoreBase_23 + (uint)(20));
                Scheduler.Cycles -= (long)(CPUTiming.SequentialSaving(__restoreBase_23, 6, false));
                ctx.R13 = __restore_sp_22 + (uint)(24);
                Scheduler.Cycles += (long)(CPUTiming.JumpCycles(__restore_ret_24, (__restore_ret_24 & 1) != 0));
                if ((__restore_ret_24 & ~(uint)1) != __retFlag)
                {
                    // A popped address matching a label in this method re-enters it there: the
                    // loop body, the loop test, or the call to FUN_0202FA5C.
                    switch (__restore_ret_24 & ~(uint)1)
                    {
                        case (uint)0x0206CA80u: goto L0;
                        case (uint)0x0206CA90u: goto L2;
                        case (uint)0x0206CA96u: goto L3;
                    }
                    // Any other target in [0x0206CA5E, 0x0206CAB8) lies inside this routine and
                    // raises JumpError; 90 is 0x5A bytes.
                    if ((__restore_ret_24 & ~(uint)1) - (uint)0x0206CA5Eu < 90u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_0206CA5C", 0x0206CAAEu, __restore_ret_24);
                    uint __saveRet_25 = ctx.R14;
                    LibRecomp.ARM9.Recomp.IndirectJump(ctx, __restore_ret_24);
                    LibRecomp.ARM9.Recomp.TailJump(ctx, __saveRet_25, __retFlag);
                }
                ctx.WriteCPSR(ctx.CPSR & ~(uint)32 | (__restore_ret_24 & 1) << 5, 0xFF);
            }
        }
    }
}
