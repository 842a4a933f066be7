/*
 * Runs a set of short ARM7 routines against the shared RecompContext registers and the emulated
 * Memory. Each routine fills a record pointed to by R1, writing a small constant at offset 2 and
 * data from offset 6 onward, mostly halfwords read from a structure reached through a pointer held
 * in a literal word. Every routine charges fixed block costs to Scheduler.Cycles and runs
 * HandleEvents once the count reaches Scheduler.NextEvent. Routines that call out bracket each
 * call with PushActiveCall/PopActiveCall and can be re-entered partway through via pending-resume
 * keys. Each one ends by emulating bx r14 and then setting the CPSR Thumb bit from bit 0 of R14.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;
using static LibRecomp.ARM7.Recomp;
using static LibRecomp.ARM7.Loads;

namespace RecompiledFuncs.ARM7
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Writes 4 at R1+2, then calls FUN_027EB148 three times with R0 = 19, 53 and 46. It
            /// stores the low halfword of each returned R0 at R1+6, R1+8 and R1+10 in that order,
            /// then returns R0 = 0. R4 holds the record pointer across the calls, so it is pushed
            /// with R14 at entry and popped before the return.
            /// </summary>
            public static void FUN_027EF680(RecompContext ctx)
            {
                // Reports entry at this routine's address before any work or cycle charge.
                NoteEntry(0x027EF680u);
                // The caller's return address with bit 0, the Thumb flag, cleared. The final bx
                // compares the popped R14 against this to tell a plain return from a redirected
                // one.
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                // Selects where execution picks up. 0 runs from the start; 1, 2 or 3 skip to the
                // block after the first, second or third call.
                int _resume = 0;
                if (HasPendingResume)
                {
                    // Each key is the return address that the matching call writes into R14. For
                    // example, 41875096 is 0x027EF698, the label of the block after the first
                    // call. The else chain takes at most one key, the first that matches.
                    if (TakePendingResume(41875096u)) _resume = 1;
                    else if (TakePendingResume(41875108u)) _resume = 2;
                    else if (TakePendingResume(41875120u)) _resume = 3;
                }

                // Only a fresh entry runs the prologue and the first call. The later guards test
                // _resume <= n, so each resume point falls through into every block after it.
                if (_resume == 0)
                {
                // 0x027ef680
                Scheduler.Cycles += 52L;
                // The block's whole cost is charged up front. If the total has reached NextEvent,
                // pending events run before the body, tagged with this block's address.
                NoteBlock(ctx, 0x027EF680u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF680u);
                // Stack push 8 bytes
                {
                // Emulates push {r4, lr} on a full-descending stack. R4 goes at SP-8 and R14 at
                // SP-4, and SP is lowered only after both writes. Example: SP 0x1000 stores R4 at
                // 0xFF8 and R14 at 0xFFC, leaving SP at 0xFF8.
                uint _value = ctx.R13;
                uint _address = _value - 0x8u;
                Memory.Write32(_address, ctx.R4);
                Memory.Write32(_address + 0x4u, ctx.R14);
                // The amount SequentialSaving returns for a two-word access at this address is
                // taken back off the cost already charged for the block.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 2);
                ctx.R13 = _value - 0x8u;
                }
                // mov r4, r1
                ctx.R4 = ctx.R1;
                // mov r1, #0x4
                ctx.R1 = 4u;
                // mov r0, #0x13
                ctx.R0 = 19u;
                // strh r1, [r4, #2]
                Memory.Write16(ctx.R4 + 0x2u, (ushort)ctx.R1);
                // Call sequence: charge the call cost, put the return point in R14, mark it as the
                // active call, run the callee, then unmark it.
                Scheduler.Cycles += 22L;
                ctx.R14 = 41875096u;
                PushActiveCall(41875096u);
                Funcs.FUN_027EB148(ctx);
                PopActiveCall();
                // If the callee left the system unwinding and TryResumeAt does not claim this
                // return point, the routine returns at once, with the stack still holding the
                // pushed R4 and R14. Otherwise execution continues into the next block.
                if (IsUnwinding && !TryResumeAt(41875096u)) return;
                }

                // Reached after the first call on a fresh run, or directly when resuming at key 1.
                // In both cases R0 holds the callee's result and R4 the record pointer, as read
                // from ctx.
                if (_resume <= 1)
                {
                // 0x027ef698
                Scheduler.Cycles += 26L;
                // strh r0, [r4, #6]
                Memory.Write16(ctx.R4 + 0x6u, (ushort)ctx.R0);
                // mov r0, #0x35
                ctx.R0 = 53u;
                // The second call reuses the same return-point protocol with its own key, so an
                // unwind here resumes at the block for the third store.
                Scheduler.Cycles += 22L;
                ctx.R14 = 41875108u;
                PushActiveCall(41875108u);
                Funcs.FUN_027EB148(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41875108u)) return;
                }

                // Stores the second result at R4+8, then makes the last call with R0 = 46.
                // Resuming at key 2 enters here.
                if (_resume <= 2)
                {
                // 0x027ef6a4
                Scheduler.Cycles += 26L;
                // strh r0, [r4, #8]
                Memory.Write16(ctx.R4 + 0x8u, (ushort)ctx.R0);
                // mov r0, #0x2e
                ctx.R0 = 46u;
                // The third call's key is the one matched by _resume = 3, which skips straight to
                // the final store and epilogue.
                Scheduler.Cycles += 22L;
                ctx.R14 = 41875120u;
                PushActiveCall(41875120u);
                Funcs.FUN_027EB148(ctx);
                PopActiveCall();
                if (IsUnwinding && !TryResumeAt(41875120u)) return;
                }

                // 0x027ef6b0
                Scheduler.Cycles += 32L;
                // strh r0, [r4, #10]
                Memory.Write16(ctx.R4 + 0xAu, (ushort)ctx.R0);
                // mov r0, #0x0
                ctx.R0 = 0u;
                // Stack pop 8 bytes
                {
                // Emulates pop {r4, lr}. It restores the two words saved at entry and raises SP by
                // 8, so SP returns to its entry value.
                uint _address = ctx.R13;
                uint _value = _address;
                ctx.R4 = Memory.Read32(_value);
                ctx.R14 = Memory.Read32(_value + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 2);
                ctx.R13 = _address + 0x8u;
                }
                // bx r14
                {
                    // The target's bit 0 tells JumpCycles whether the jump lands in ARM or Thumb
                    // code. A target equal to the caller's return address is a plain return.
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    // A target that differs from the entry return address means R14 was changed,
                    // for example by the callee or a stack write, so it cannot be treated as a
                    // normal return.
                    if ((_target & ~1u) != _lr)
                    {
                        // A differing target inside this routine's own body cannot be followed, so
                        // it raises JumpError. The unsigned subtraction folds both bounds into one
                        // test: 0x027EF682 + 62 = 0x027EF6C0, so targets 0x027EF682 to 0x027EF6BF
                        // throw. Lower targets wrap to a huge value and pass.
                        if ((((_target & ~1u)) - 0x027ef682u) < 62u)
                            throw JumpError("FUN_027EF680", 0x027ef6bcu, _target);
                        // Any other target runs through IndirectJump. TailJump then gets the R14
                        // value read before that call, together with the entry return address _lr.
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    // Clears CPSR bit 5, the T flag, then sets it from bit 0 of R14, so a return
                    // to an odd address continues in Thumb state.
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Writes 2 at R1+2, then follows the pointer stored in the literal word at 41875176 to
            /// a base. It reads the halfword at base+0x322 (0x300 + 0x22), stores that value minus
            /// 1 at R1+6 and returns R0 = 0. A halfword of 0 gives 0xFFFFFFFF in R2, and the write
            /// truncates it to 0xFFFF.
            /// </summary>
            public static void FUN_027EF6C0(RecompContext ctx)
            {
                NoteEntry(0x027EF6C0u);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                // The routine is a single block with no calls and no stack use, so its full cost
                // is charged once at entry and R14 stays live throughout.
                Scheduler.Cycles += 74L;
                NoteBlock(ctx, 0x027EF6C0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF6C0u);
                // ldr r0, [pc, #0x20]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875176u);
                // mov r2, #0x2
                ctx.R2 = 2u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r2, [r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // mov r0, #0x0
                ctx.R0 = 0u;
                // add r2, r2, #0x300
                ctx.R2 = ctx.R2 + 768u;
                // ldrh r2, [r2, #0x22]
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 34u);
                // sub r2, r2, #0x1
                ctx.R2 = ctx.R2 - 1u;
                // strh r2, [r1, #6]
                Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF6C2 through 0x027EF6E7 (0x027EF6C2 + 38
                        // = 0x027EF6E8).
                        if ((((_target & ~1u)) - 0x027ef6c2u) < 38u)
                            throw JumpError("FUN_027EF6C0", 41875172u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Writes 2 at R1+2, then compares the halfword at base+0x34C (0x300 + 0x4C) against
            /// 16. The base is the pointer read through the literal word at 41875236. The resulting
            /// flags decide which of the following conditional steps run. When a value is written
            /// at R1+6, it is a single bit of the halfword at base+0x33A.
            /// </summary>
            public static void FUN_027EF6EC(RecompContext ctx)
            {
                NoteEntry(0x027EF6ECu);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 76L;
                NoteBlock(ctx, 0x027EF6ECu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF6ECu);
                // ldr r0, [pc, #0x28]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875236u);
                // mov r2, #0x2
                ctx.R2 = 2u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r0, [r0]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // add r0, r0, #0x300
                ctx.R0 = ctx.R0 + 768u;
                // ldrh r2, [r0, #0x4c]
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 76u);
                // Emulates cmp r2, #16. N and Z come from the 32-bit difference. C is set when no
                // borrow occurs, that is R2 >= 16: 20 - 16 sets C, 10 - 16 clears it. V is set
                // when the operands' signs differ and the result's sign differs from R2's.
                uint _a = ctx.R2;
                uint _b1 = 16u;
                uint _res = _a - _b1;
                ctx.N = (_res & 0x80000000u) != 0u;
                ctx.Z = _res == 0u;
                ctx.C = _a >= _b1;
                ctx.V = (((_a ^ _b1) & (_a ^ _res)) & 0x80000000u) != 0u;
                // movcc r0, #0x1
                if (!ctx.C) ctx.R0 = 1u;
                // ldrcch r2, [r0, #0x3a]
                if (ctx.C)
                {
                    // Conditional steps carry their own cycle charges, which are added only when
                    // the step executes.
                    Scheduler.Cycles += 2L;
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 58u);
                }
                // movcc r0, #0x0
                if (ctx.C) ctx.R0 = 0u;
                // movcc r2, r2, lsl #28
                if (ctx.C) ctx.R2 = ctx.R2 << 28;
                // movcc r2, r2, lsr #31
                if (ctx.C) ctx.R2 = ctx.R2 >> 31;
                // strcch r2, [r1, #6]
                if (ctx.C)
                {
                    // A shift left by 28 followed by a shift right by 31 leaves bit 3 of the
                    // loaded halfword as 0 or 1. For example, 0x0008 << 28 is 0x80000000, and >>
                    // 31 gives 1, while 0x0007 gives 0.
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
                }
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF6EE through 0x027EF723 (0x027EF6EE + 54
                        // = 0x027EF724).
                        if ((((_target & ~1u)) - 0x027ef6eeu) < 54u)
                            throw JumpError("FUN_027EF6EC", 41875232u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Has the same structure as FUN_027EF6EC, but reads its base through the literal word
            /// at 41875392. Its lsl #25 / lsr #31 pair picks bit 6 of the halfword at base+0x33A
            /// instead of bit 3.
            /// </summary>
            public static void FUN_027EF788(RecompContext ctx)
            {
                NoteEntry(0x027EF788u);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 76L;
                NoteBlock(ctx, 0x027EF788u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF788u);
                // ldr r0, [pc, #0x28]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875392u);
                // mov r2, #0x2
                ctx.R2 = 2u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r0, [r0]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // add r0, r0, #0x300
                ctx.R0 = ctx.R0 + 768u;
                // ldrh r2, [r0, #0x4c]
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 76u);
                uint _a = ctx.R2;
                uint _b1 = 16u;
                uint _res = _a - _b1;
                ctx.N = (_res & 0x80000000u) != 0u;
                ctx.Z = _res == 0u;
                // The carry here is the only flag the conditional steps below test. It is set when
                // the halfword at base+0x34C is 16 or more.
                ctx.C = _a >= _b1;
                ctx.V = (((_a ^ _b1) & (_a ^ _res)) & 0x80000000u) != 0u;
                // movcc r0, #0x1
                if (!ctx.C) ctx.R0 = 1u;
                // ldrcch r2, [r0, #0x3a]
                if (ctx.C)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 58u);
                }
                // movcc r0, #0x0
                if (ctx.C) ctx.R0 = 0u;
                // movcc r2, r2, lsl #25
                if (ctx.C) ctx.R2 = ctx.R2 << 25;
                // movcc r2, r2, lsr #31
                if (ctx.C) ctx.R2 = ctx.R2 >> 31;
                // strcch r2, [r1, #6]
                if (ctx.C)
                {
                    // The stored bit is bit 6 of the halfword: 0x0040 << 25 is 0x80000000, and >>
                    // 31 gives 1.
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
                }
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF78A through 0x027EF7BF (0x027EF78A + 54
                        // = 0x027EF7C0).
                        if ((((_target & ~1u)) - 0x027ef78au) < 54u)
                            throw JumpError("FUN_027EF788", 41875388u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Has the same structure as FUN_027EF6EC, with the base read through the literal word
            /// at 41875452. Its lsl #24 / lsr #31 pair picks bit 7 of the halfword at base+0x33A.
            /// </summary>
            public static void FUN_027EF7C4(RecompContext ctx)
            {
                NoteEntry(0x027EF7C4u);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 76L;
                NoteBlock(ctx, 0x027EF7C4u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF7C4u);
                // ldr r0, [pc, #0x28]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875452u);
                // mov r2, #0x2
                ctx.R2 = 2u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r0, [r0]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // add r0, r0, #0x300
                ctx.R0 = ctx.R0 + 768u;
                // ldrh r2, [r0, #0x4c]
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 76u);
                uint _a = ctx.R2;
                uint _b1 = 16u;
                uint _res = _a - _b1;
                ctx.N = (_res & 0x80000000u) != 0u;
                ctx.Z = _res == 0u;
                ctx.C = _a >= _b1;
                ctx.V = (((_a ^ _b1) & (_a ^ _res)) & 0x80000000u) != 0u;
                // movcc r0, #0x1
                if (!ctx.C) ctx.R0 = 1u;
                // ldrcch r2, [r0, #0x3a]
                if (ctx.C)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 58u);
                }
                // movcc r0, #0x0
                if (ctx.C) ctx.R0 = 0u;
                // movcc r2, r2, lsl #24
                if (ctx.C) ctx.R2 = ctx.R2 << 24;
                // movcc r2, r2, lsr #31
                if (ctx.C) ctx.R2 = ctx.R2 >> 31;
                // strcch r2, [r1, #6]
                if (ctx.C)
                {
                    // The stored bit is bit 7 of the halfword: 0x0080 << 24 is 0x80000000, and >>
                    // 31 gives 1, while 0x007F gives 0.
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
                }
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF7C6 through 0x027EF7FB (0x027EF7C6 + 54
                        // = 0x027EF7FC).
                        if ((((_target & ~1u)) - 0x027ef7c6u) < 54u)
                            throw JumpError("FUN_027EF7C4", 41875448u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Has the same structure as FUN_027EF6EC, with the base read through the literal word
            /// at 41875512. Its lsl #23 / lsr #31 pair picks bit 8 of the halfword at base+0x33A.
            /// </summary>
            public static void FUN_027EF800(RecompContext ctx)
            {
                NoteEntry(0x027EF800u);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 76L;
                NoteBlock(ctx, 0x027EF800u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF800u);
                // ldr r0, [pc, #0x28]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875512u);
                // mov r2, #0x2
                ctx.R2 = 2u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r0, [r0]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // add r0, r0, #0x300
                ctx.R0 = ctx.R0 + 768u;
                // ldrh r2, [r0, #0x4c]
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 76u);
                uint _a = ctx.R2;
                uint _b1 = 16u;
                uint _res = _a - _b1;
                ctx.N = (_res & 0x80000000u) != 0u;
                ctx.Z = _res == 0u;
                ctx.C = _a >= _b1;
                ctx.V = (((_a ^ _b1) & (_a ^ _res)) & 0x80000000u) != 0u;
                // movcc r0, #0x1
                if (!ctx.C) ctx.R0 = 1u;
                // ldrcch r2, [r0, #0x3a]
                if (ctx.C)
                {
                    Scheduler.Cycles += 2L;
                    ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 58u);
                }
                // movcc r0, #0x0
                if (ctx.C) ctx.R0 = 0u;
                // movcc r2, r2, lsl #23
                if (ctx.C) ctx.R2 = ctx.R2 << 23;
                // movcc r2, r2, lsr #31
                if (ctx.C) ctx.R2 = ctx.R2 >> 31;
                // strcch r2, [r1, #6]
                if (ctx.C)
                {
                    // The stored bit is bit 8 of the halfword: 0x0100 << 23 is 0x80000000, and >>
                    // 31 gives 1. Bits above 8 are shifted out on the left.
                    Scheduler.Cycles += 14L;
                    Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
                }
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF802 through 0x027EF837 (0x027EF802 + 54
                        // = 0x027EF838).
                        if ((((_target & ~1u)) - 0x027ef802u) < 54u)
                            throw JumpError("FUN_027EF800", 41875508u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Writes 4 at R1+2, then calls FUN_027EAC68 with R0 = R1+6 and R1 = base+0x3A8, and
            /// returns R0 = 0. The base is the pointer read through the literal word at 41875560.
            /// R3 and R14 are pushed before the call and popped after it, so R14 still holds the
            /// caller's return address at the final bx.
            /// </summary>
            public static void FUN_027EF83C(RecompContext ctx)
            {
                NoteEntry(0x027EF83Cu);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                // A pending resume at 41875548, the return point of the single call, skips the
                // prologue and the call. Execution then continues at the epilogue using whatever
                // R13 ctx holds.
                if (!(HasPendingResume && TakePendingResume(41875548u)))
                {
                Scheduler.Cycles += 64L;
                NoteBlock(ctx, 0x027EF83Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF83Cu);
                // Stack push 8 bytes
                {
                // Emulates push {r3, lr}: R3 goes at SP-8 and R14 at SP-4, then SP drops by 8.
                uint _value = ctx.R13;
                uint _address = _value - 0x8u;
                Memory.Write32(_address, ctx.R3);
                Memory.Write32(_address + 0x4u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 2);
                ctx.R13 = _value - 0x8u;
                }
                // ldr r0, [pc, #0x1c]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875560u);
                // mov r2, #0x4
                ctx.R2 = 4u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r2, [r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // add r0, r1, #0x6
                ctx.R0 = ctx.R1 + 6u;
                // add r1, r2, #0x3a8
                ctx.R1 = ctx.R2 + 936u;
                // The call follows the same protocol as FUN_027EF680's calls: R14 and the
                // active-call marker both carry the return-point key.
                Scheduler.Cycles += 22L;
                ctx.R14 = 41875548u;
                PushActiveCall(41875548u);
                Funcs.FUN_027EAC68(ctx);
                PopActiveCall();
                // On an unclaimed unwind, the routine returns with its two words still on the
                // stack.
                if (IsUnwinding && !TryResumeAt(41875548u)) return;
                }

                // 0x027ef85c
                Scheduler.Cycles += 14L;
                // mov r0, #0x0
                ctx.R0 = 0u;
                // Stack pop 8 bytes
                {
                // Restores R3 and R14 from the entry push and puts SP back to its entry value.
                uint _address = ctx.R13;
                uint _value = _address;
                ctx.R3 = Memory.Read32(_value);
                ctx.R14 = Memory.Read32(_value + 0x4u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_address, 2);
                ctx.R13 = _address + 0x8u;
                }
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF83E through 0x027EF867 (0x027EF83E + 42
                        // = 0x027EF868).
                        if ((((_target & ~1u)) - 0x027ef83eu) < 42u)
                            throw JumpError("FUN_027EF83C", 41875556u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Writes 18 at R1+2 and copies the halfword at base+0x362 to R1+6. It then copies 16
            /// halfwords (32 bytes) from base+0x364 onward to R1+8 onward and returns R0 = 0. The
            /// base is re-read through the literal word at 41875636 for each use. In the loop, R1
            /// walks the source, R12 the destination and R3 counts copied bytes.
            /// </summary>
            public static void FUN_027EF86C(RecompContext ctx)
            {
                NoteEntry(0x027EF86Cu);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                // Resuming at 41875608, the loop head, skips all setup. The copy then continues
                // with R1, R3 and R12 exactly as ctx holds them.
                if (!(HasPendingResume && TakePendingResume(41875608u)))
                {
                Scheduler.Cycles += 80L;
                NoteBlock(ctx, 0x027EF86Cu);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF86Cu);
                // ldr r2, [pc, #0x40]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(41875636u);
                // mov r0, #0x12
                ctx.R0 = 18u;
                // strh r0, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R0);
                // ldr r0, [r2]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                // add r12, r1, #0x8
                ctx.R12 = ctx.R1 + 8u;
                // add r0, r0, #0x300
                ctx.R0 = ctx.R0 + 768u;
                // ldrh r0, [r0, #0x62]
                ctx.R0 = LibRecomp.ARM7.Loads.Halfword(ctx.R0 + 98u);
                // mov r3, #0x0
                ctx.R3 = 0u;
                // strh r0, [r1, #6]
                Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R0);
                // ldr r0, [r2]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(ctx.R2);
                // add r1, r0, #0x364
                ctx.R1 = ctx.R0 + 868u;
                }

                // 0x027ef898
                while (true)
                {
                // Each pass recharges the loop block's cost and may run pending events before
                // copying.
                Scheduler.Cycles += 36L;
                NoteBlock(ctx, 0x027EF898u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF898u);
                // ldrh r0, [r1], #0x2
                {
                    // Post-indexed ldrh: the old R1 is the read address, and R1 advances by 2 for
                    // the next pass.
                    uint _next = ctx.R1 + 2u;
                    uint _address = ctx.R1;
                    ctx.R1 = _next;
                    ctx.R0 = LibRecomp.ARM7.Loads.Halfword(_address);
                }
                // add r3, r3, #0x2
                ctx.R3 = ctx.R3 + 2u;
                // cmp r3, #0x20
                {
                    // Emulates cmp r3, #32 after the increment. C stays clear while R3 < 32, so
                    // passes run with R3 = 2, 4, ..., 32, which is 16 halfwords.
                    uint _a = ctx.R3;
                    uint _b1 = 32u;
                    uint _res = _a - _b1;
                    ctx.N = (_res & 0x80000000u) != 0u;
                    ctx.Z = _res == 0u;
                    ctx.C = _a >= _b1;
                    ctx.V = (((_a ^ _b1) & (_a ^ _res)) & 0x80000000u) != 0u;
                }
                // strh r0, [r12], #0x2
                Memory.Write16(ctx.R12, (ushort)ctx.R0);
                // Post-indexed strh: the write lands at the old R12 before the branch test, so the
                // 16th halfword is stored on the same pass that sets C.
                ctx.R12 += 2u;
                // bcc #0x027ef898
                if (!ctx.C)
                {
                    // A taken back-branch adds its own cost, then restarts the loop block.
                    Scheduler.Cycles += 22L;
                    continue;
                }
                // Cost of the branch not taken when the copy finishes.
                Scheduler.Cycles += 8L;
                // mov r0, #0x0
                ctx.R0 = 0u;
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // A return target equal to the loop head re-enters the copy instead of
                        // throwing. The range test below would otherwise catch it.
                        if ((_target & ~1u) == 0x027ef898u)
                            continue;
                        // Throws for other targets 0x027EF86E through 0x027EF8B3 (0x027EF86E + 70
                        // = 0x027EF8B4).
                        if ((((_target & ~1u)) - 0x027ef86eu) < 70u)
                            throw JumpError("FUN_027EF86C", 41875632u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                }
                // Reached after a plain return or after IndirectJump and TailJump have run, ending
                // the loop.
                break;
                }

                // The T flag update sits after the loop, so it runs once on the way out.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
            }

            /// <summary>
            /// Writes 2 at R1+2, copies the halfword at base+0x3B2 (0x300 + 0xB2) to R1+6 and
            /// returns R0 = 0. The base is the pointer read through the literal word at 41875676.
            /// </summary>
            public static void FUN_027EF8B8(RecompContext ctx)
            {
                NoteEntry(0x027EF8B8u);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 70L;
                NoteBlock(ctx, 0x027EF8B8u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF8B8u);
                // ldr r0, [pc, #0x1c]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875676u);
                // mov r2, #0x2
                ctx.R2 = 2u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r2, [r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // mov r0, #0x0
                ctx.R0 = 0u;
                // add r2, r2, #0x300
                ctx.R2 = ctx.R2 + 768u;
                // ldrh r2, [r2, #0xb2]
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 178u);
                // strh r2, [r1, #6]
                Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF8BA through 0x027EF8DB (0x027EF8BA + 34
                        // = 0x027EF8DC).
                        if ((((_target & ~1u)) - 0x027ef8bau) < 34u)
                            throw JumpError("FUN_027EF8B8", 41875672u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Writes 2 at R1+2, copies the halfword at base+0x3B8 (0x300 + 0xB8) to R1+6 and
            /// returns R0 = 0. The base is the pointer read through the literal word at 41875716.
            /// </summary>
            public static void FUN_027EF8E0(RecompContext ctx)
            {
                NoteEntry(0x027EF8E0u);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 70L;
                NoteBlock(ctx, 0x027EF8E0u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF8E0u);
                // ldr r0, [pc, #0x1c]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875716u);
                // mov r2, #0x2
                ctx.R2 = 2u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r2, [r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // mov r0, #0x0
                ctx.R0 = 0u;
                // add r2, r2, #0x300
                ctx.R2 = ctx.R2 + 768u;
                // ldrh r2, [r2, #0xb8]
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 184u);
                // strh r2, [r1, #6]
                Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF8E2 through 0x027EF903 (0x027EF8E2 + 34
                        // = 0x027EF904).
                        if ((((_target & ~1u)) - 0x027ef8e2u) < 34u)
                            throw JumpError("FUN_027EF8E0", 41875712u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }

            /// <summary>
            /// Writes 2 at R1+2, copies the halfword at base+0x3B4 (0x300 + 0xB4) to R1+6 and
            /// returns R0 = 0. The base is the pointer read through the literal word at 41875756.
            /// </summary>
            public static void FUN_027EF908(RecompContext ctx)
            {
                NoteEntry(0x027EF908u);
                uint _lr = ctx.R14 & 0xFFFFFFFEu;
                Scheduler.Cycles += 70L;
                NoteBlock(ctx, 0x027EF908u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) HandleEvents(ctx, 0x027EF908u);
                // ldr r0, [pc, #0x1c]
                ctx.R0 = LibRecomp.ARM7.Loads.Word(41875756u);
                // mov r2, #0x2
                ctx.R2 = 2u;
                // strh r2, [r1, #2]
                Memory.Write16(ctx.R1 + 0x2u, (ushort)ctx.R2);
                // ldr r2, [r0]
                ctx.R2 = LibRecomp.ARM7.Loads.Word(ctx.R0);
                // mov r0, #0x0
                ctx.R0 = 0u;
                // add r2, r2, #0x300
                ctx.R2 = ctx.R2 + 768u;
                // ldrh r2, [r2, #0xb4]
                ctx.R2 = LibRecomp.ARM7.Loads.Halfword(ctx.R2 + 180u);
                // strh r2, [r1, #6]
                Memory.Write16(ctx.R1 + 0x6u, (ushort)ctx.R2);
                // bx r14
                {
                    uint _target = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_target, (_target & 1u) != 0u);
                    if ((_target & ~1u) != _lr)
                    {
                        // Throws for return targets 0x027EF90A through 0x027EF92B (0x027EF90A + 34
                        // = 0x027EF92C).
                        if ((((_target & ~1u)) - 0x027ef90au) < 34u)
                            throw JumpError("FUN_027EF908", 41875752u, _target);
                        uint _retAddr = ctx.R14;
                        IndirectJump(ctx, _target);
                        TailJump(ctx, _retAddr, _lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1u) << 5), 0xFF);
                }
            }
        }
    }
}
