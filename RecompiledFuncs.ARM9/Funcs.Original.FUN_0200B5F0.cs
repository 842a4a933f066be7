/*
 * Checks a block of memory reached through the second argument for several limits. It then builds
 * a 60-byte block on the guest stack from that memory's fields and hands the block to a final
 * call, leaving a status in R0. R0 ends as 6 when a check fails or the pointer or its first word
 * is zero, as the first or last call's result when that result is nonzero, and as 2 otherwise. The
 * method steps through one ARM9 guest routine on a RecompContext, keeping registers, condition
 * flags, guest memory and the scheduler's cycle count in step. Labels L0 to L11 are the points
 * where execution can resume. Every exit reads the saved return address back from the guest stack
 * and decides whether to return, continue at a label here or hand control elsewhere.
 */
using Funcs = RecompiledFuncs.ARM9.Funcs;
using LibRecomp;
using LibRecomp.ARM9;
using System.Runtime.CompilerServices;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// On entry R0 and R1 carry the two arguments, R13 is the guest stack pointer and R14
            /// the return address. frameRet is taken before anything changes R14, and every exit
            /// compares the popped address against it with bit 0 cleared. R3 to R6 are read back
            /// from the stack on every exit path, while R1 and R2 are left as the last step set
            /// them.
            /// </summary>
            public static void FUN_0200B5F0(RecompContext ctx) {
                Recomp.NoteEntry(33601008u);
                uint frameRet = ctx.R14 & ~1u;
                // When a resume is pending, the first address TakePendingResume accepts picks the
                // label to continue at, and each listed address is the one this method also uses
                // for that label's call site or branch. Resuming skips the prologue, so the
                // 80-byte frame must already be on the guest stack, because the labels read it
                // through R13 and the exits pop it. If no address is accepted, execution falls
                // through to the normal start.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(33601030u)) goto L0;
                    if (Recomp.TakePendingResume(33601044u)) goto L1;
                    if (Recomp.TakePendingResume(33601056u)) goto L2;
                    if (Recomp.TakePendingResume(33601070u)) goto L3;
                    if (Recomp.TakePendingResume(33601082u)) goto L4;
                    if (Recomp.TakePendingResume(33601106u)) goto L5;
                    if (Recomp.TakePendingResume(33601130u)) goto L6;
                    if (Recomp.TakePendingResume(33601140u)) goto L7;
                    if (Recomp.TakePendingResume(33601172u)) goto L8;
                    if (Recomp.TakePendingResume(33601198u)) goto L9;
                    if (Recomp.TakePendingResume(33601206u)) goto L10;
                    if (Recomp.TakePendingResume(33601212u)) goto L11;
                }

                // The cost of the opening instructions is charged before anything runs. The only
                // HandleEvents check in this method sits here, once per normal entry.
                Scheduler.Cycles += CPUTiming.FetchCycles(33600992u, 8, true) + CPUTiming.FetchCycles(33601024u, 3, true);
                Recomp.NoteBlock(ctx, 33601008u);
                if (Scheduler.Cycles >= Scheduler.NextEvent) {
                    Recomp.HandleEvents(ctx, 33601008u);
                }
                // The prologue stores R3, R4, R5, R6 and R14 upward from SP-20. This is the same
                // order every exit reads them back in, and the SequentialSaving amount taken off
                // the count here is matched by the one each exit takes off for its five loads.
                uint r13_a = ctx.R13;
                uint t0_a = r13_a - 20u;
                Memory.Write32(t0_a, ctx.R3);
                Memory.Write32(t0_a + 4u, ctx.R4);
                Memory.Write32(t0_a + 8u, ctx.R5);
                Memory.Write32(t0_a + 12u, ctx.R6);
                Memory.Write32(t0_a + 16u, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t0_a, 5, true);
                ctx.R13 = r13_a - 20u;
                // A further 60 bytes is reserved below the saved registers for the block filled at
                // L7 and L8 and passed whole to the last call.
                ctx.R13 = ctx.R13 - 60u;
                // R5 keeps the first argument until the call at L6. R4 keeps the second, the
                // pointer used by every check and field load. Adding zero moves the value while
                // clearing C and V as the guest instruction did.
                ctx.R5 = ctx.R0;
                uint v1_a = ctx.R1;
                uint v2_a = 0u;
                uint v3_a = v1_a + v2_a;
                ctx.C = v3_a < v1_a;
                ctx.V = (int)((v1_a ^ v3_a) & (v2_a ^ v3_a)) < 0;
                ctx.R4 = v3_a;
                // These are the fixed arguments for the first call. R6 = 2 is set alongside and
                // later supplies the shift base for the limit at L2.
                ctx.R0 = 3u;
                ctx.R1 = 2u;
                ctx.R2 = 3u;
                ctx.R3 = 5u;
                uint v5_a = 2u;
                ctx.N = (int)v5_a < 0;
                ctx.Z = v5_a == 0u;
                ctx.R6 = v5_a;
                Scheduler.Cycles += CPUTiming.JumpCycles(33598696u, true);
                // R14 gets the call site plus 1, so bit 0 is set. This method's own exits copy
                // that bit into the CPSR Thumb flag, and the same rule applies when the callee
                // returns here.
                ctx.R14 = 33601031u;
                // The call is bracketed by PushActiveCall and PopActiveCall with its resume
                // address. If the callee leaves the runtime unwinding, the method returns at once
                // unless TryResumeAt accepts that same address, in which case it carries on at L0
                // as after a normal return.
                Recomp.PushActiveCall(33601030u);
                Funcs.FUN_0200ACE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33601030u)) return;
            // A nonzero R0 from the first call goes straight to the shared exit unchanged. For
            // example, a result of 4 is returned as 4. Only a zero result goes on to the pointer
            // check.
            L0:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601024u, 2, true);
                uint t0_b = ctx.R0;
                uint v2_b = 0u;
                uint v3_b = t0_b - v2_b;
                ctx.N = (int)v3_b < 0;
                ctx.Z = v3_b == 0u;
                ctx.C = t0_b >= v2_b;
                ctx.V = (int)((t0_b ^ v2_b) & (t0_b ^ v3_b)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601212u, true);
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33601024u, 2, true);
                uint v0_b = ctx.R4;
                uint v1_b = 0u;
                uint v2_c = v0_b - v1_b;
                ctx.Z = v2_c == 0u;
                ctx.C = v0_b >= v1_b;
                ctx.V = (int)((v0_b ^ v1_b) & (v0_b ^ v2_c)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601044u, true);
                    goto L1;
                }
                // This is the failure exit used after each rejected check through L5. It releases
                // the 60-byte block, sets R0 to 6 and pops R3 to R6 plus the return address.
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33601024u, 3, true);
                ctx.R13 = ctx.R13 + 60u;
                uint v0_c = 6u;
                ctx.N = (int)v0_c < 0;
                ctx.Z = v0_c == 0u;
                ctx.R0 = v0_c;
                uint r13_ep_b = ctx.R13;
                uint t1_b = r13_ep_b;
                ctx.R3 = Memory.Read32(t1_b);
                ctx.R4 = Memory.Read32(t1_b + 4u);
                ctx.R5 = Memory.Read32(t1_b + 8u);
                ctx.R6 = Memory.Read32(t1_b + 12u);
                uint t0_c = Memory.Read32(t1_b + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_b, 5, false);
                ctx.R13 = r13_ep_b + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t0_c, (t0_c & 1u) != 0);
                // A popped address that differs from the entry return address is treated as a
                // branch. An address matching one of the labels listed continues there. Any other
                // address inside this method's span raises JumpError. Anything else goes through
                // IndirectJump and then TailJump, which receives the R14 value at that moment and
                // frameRet.
                if ((t0_c & ~1u) != frameRet) {
                    uint nt_d = (t0_c & ~1u);
                    switch (nt_d) {
                        case 33601044u: goto L1;
                        case 33601056u: goto L2;
                        case 33601070u: goto L3;
                        case 33601082u: goto L4;
                        case 33601106u: goto L5;
                        case 33601130u: goto L6;
                        case 33601212u: goto L11;
                        default: {
                            // The unsigned subtraction wraps addresses below the span to huge
                            // values, so one comparison covers both ends. For example, 33601100
                            // gives 90, which is below 210 and throws. 33601000 wraps past four
                            // billion, so it goes to IndirectJump.
                            if ((t0_c & ~1u) - 33601010u < (uint)210u) throw Recomp.JumpError("FUN_0200B5F0", 33601042u, t0_c);
                            uint tRa_d = ctx.R14;
                            Recomp.IndirectJump(ctx, t0_c);
                            Recomp.TailJump(ctx, tRa_d, frameRet);
                            break;
                        }
                    }
                }
                // CPSR bit 5 is the Thumb flag, and on return it is set from bit 0 of the return
                // address.
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t0_c & 1u) << 5, 255);
                return;
            L1:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601024u, 3, true);
                // The word at offset 0 of the argument memory must be nonzero, and a zero word
                // takes the same 6 exit. This word is copied into the block at L7.
                ctx.R0 = Loads.Word(ctx.R4);
                uint v0_d = ctx.R0;
                uint v1_c = 0u;
                uint v2_d = v0_d - v1_c;
                ctx.Z = v2_d == 0u;
                ctx.C = v0_d >= v1_c;
                ctx.V = (int)((v0_d ^ v1_c) & (v0_d ^ v2_d)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601056u, true);
                    goto L2;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33601024u, 3, true);
                ctx.R13 = ctx.R13 + 60u;
                uint v0_e2 = 6u;
                ctx.N = (int)v0_e2 < 0;
                ctx.Z = v0_e2 == 0u;
                ctx.R0 = v0_e2;
                uint r13_ep_b2 = ctx.R13;
                uint t1_b2 = r13_ep_b2;
                ctx.R3 = Memory.Read32(t1_b2);
                ctx.R4 = Memory.Read32(t1_b2 + 4u);
                ctx.R5 = Memory.Read32(t1_b2 + 8u);
                ctx.R6 = Memory.Read32(t1_b2 + 12u);
                uint t0_c2 = Memory.Read32(t1_b2 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_b2, 5, false);
                ctx.R13 = r13_ep_b2 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t0_c2, (t0_c2 & 1u) != 0);
                if ((t0_c2 & ~1u) != frameRet) {
                    uint nt_d = (t0_c2 & ~1u);
                    switch (nt_d) {
                        case 33601044u: goto L1;
                        case 33601056u: goto L2;
                        case 33601070u: goto L3;
                        case 33601082u: goto L4;
                        case 33601106u: goto L5;
                        case 33601130u: goto L6;
                        case 33601212u: goto L11;
                        default: {
                            // This is the same failure exit as after the pointer check, and only
                            // the site address passed to JumpError differs.
                            if ((t0_c2 & ~1u) - 33601010u < (uint)210u) throw Recomp.JumpError("FUN_0200B5F0", 33601054u, t0_c2);
                            uint tRa_d = ctx.R14;
                            Recomp.IndirectJump(ctx, t0_c2);
                            Recomp.TailJump(ctx, tRa_d, frameRet);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t0_c2 & 1u) << 5, 255);
                return;
            L2:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601056u, 4, true);
                ctx.R1 = Loads.Halfword(ctx.R4 + 4u);
                // The halfword at offset 4 may not exceed R6 << 9 as an unsigned value. With R6
                // still at the 2 set before the first call, the limit is 1024. A value of 1024
                // sets Z and passes to L3, while 1025 sets C without Z and returns 6.
                ctx.R0 = ctx.R6 << 9;
                uint v0_e = ctx.R1;
                uint v1_d = ctx.R0;
                uint v2_e = v0_e - v1_d;
                ctx.Z = v2_e == 0u;
                ctx.C = v0_e >= v1_d;
                ctx.V = (int)((v0_e ^ v1_d) & (v0_e ^ v2_e)) < 0;
                if (!(ctx.C && !ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601070u, true);
                    goto L3;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33601056u, 3, true);
                ctx.R13 = ctx.R13 + 60u;
                uint v0_e3 = 6u;
                ctx.N = (int)v0_e3 < 0;
                ctx.Z = v0_e3 == 0u;
                ctx.R0 = v0_e3;
                uint r13_ep_c2 = ctx.R13;
                uint t1_c2 = r13_ep_c2;
                ctx.R3 = Memory.Read32(t1_c2);
                ctx.R4 = Memory.Read32(t1_c2 + 4u);
                ctx.R5 = Memory.Read32(t1_c2 + 8u);
                ctx.R6 = Memory.Read32(t1_c2 + 12u);
                uint t0_d = Memory.Read32(t1_c2 + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_c2, 5, false);
                ctx.R13 = r13_ep_c2 + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t0_d, (t0_d & 1u) != 0);
                if ((t0_d & ~1u) != frameRet) {
                    uint nt_d = (t0_d & ~1u);
                    switch (nt_d) {
                        case 33601044u: goto L1;
                        case 33601056u: goto L2;
                        case 33601070u: goto L3;
                        case 33601082u: goto L4;
                        case 33601106u: goto L5;
                        case 33601130u: goto L6;
                        case 33601212u: goto L11;
                        default: {
                            if ((t0_d & ~1u) - 33601010u < (uint)210u) throw Recomp.JumpError("FUN_0200B5F0", 33601068u, t0_d);
                            uint tRa_d = ctx.R14;
                            Recomp.IndirectJump(ctx, t0_d);
                            Recomp.TailJump(ctx, tRa_d, frameRet);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t0_d & 1u) << 5, 255);
                return;
            L3:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601056u, 3, true);
                // The halfword at offset 18 must be at most 32. A value of 32 passes, while 33
                // returns 6.
                ctx.R0 = Loads.Halfword(ctx.R4 + 18u);
                uint v0_f = ctx.R0;
                uint v1_e = 32u;
                uint v2_f = v0_f - v1_e;
                ctx.Z = v2_f == 0u;
                ctx.C = v0_f >= v1_e;
                ctx.V = (int)((v0_f ^ v1_e) & (v0_f ^ v2_f)) < 0;
                if (!(ctx.C && !ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601082u, true);
                    goto L4;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33601056u, 3, true);
                ctx.R13 = ctx.R13 + 60u;
                uint v0_g = 6u;
                ctx.N = (int)v0_g < 0;
                ctx.Z = v0_g == 0u;
                ctx.R0 = v0_g;
                uint r13_ep_d = ctx.R13;
                uint t1_d = r13_ep_d;
                ctx.R3 = Memory.Read32(t1_d);
                ctx.R4 = Memory.Read32(t1_d + 4u);
                ctx.R5 = Memory.Read32(t1_d + 8u);
                ctx.R6 = Memory.Read32(t1_d + 12u);
                uint t0_e = Memory.Read32(t1_d + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_d, 5, false);
                ctx.R13 = r13_ep_d + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t0_e, (t0_e & 1u) != 0);
                if ((t0_e & ~1u) != frameRet) {
                    uint nt_d = (t0_e & ~1u);
                    switch (nt_d) {
                        case 33601044u: goto L1;
                        case 33601056u: goto L2;
                        case 33601070u: goto L3;
                        case 33601082u: goto L4;
                        case 33601106u: goto L5;
                        case 33601130u: goto L6;
                        case 33601212u: goto L11;
                        default: {
                            if ((t0_e & ~1u) - 33601010u < (uint)210u) throw Recomp.JumpError("FUN_0200B5F0", 33601080u, t0_e);
                            uint tRa_d = ctx.R14;
                            Recomp.IndirectJump(ctx, t0_e);
                            Recomp.TailJump(ctx, tRa_d, frameRet);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t0_e & 1u) << 5, 255);
                return;
            L4:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601056u, 3, true);
                // The halfword at offset 16 must be 0, 1, 2 or 3 to reach L5, and any other value
                // returns 6. The tests at 1 and 2 subtract into temporaries, so R1 still holds the
                // value that L5 needs.
                ctx.R1 = Loads.Halfword(ctx.R4 + 16u);
                uint v0_h = ctx.R1;
                ctx.Z = v0_h == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601106u, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33601088u, 2, true);
                uint v0_i = ctx.R1 - 1u;
                ctx.Z = v0_i == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601106u, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33601088u, 2, true);
                uint v0_j = ctx.R1 - 2u;
                ctx.Z = v0_j == 0u;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601106u, true);
                    goto L5;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33601088u, 2, true);
                uint v0_k = ctx.R1;
                uint v1_f = 3u;
                uint v2_g = v0_k - v1_f;
                ctx.Z = v2_g == 0u;
                ctx.C = v0_k >= v1_f;
                ctx.V = (int)((v0_k ^ v1_f) & (v0_k ^ v2_g)) < 0;
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601106u, true);
                    goto L5;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33601088u, 3, true);
                ctx.R13 = ctx.R13 + 60u;
                uint v0_l = 6u;
                ctx.N = (int)v0_l < 0;
                ctx.Z = v0_l == 0u;
                ctx.R0 = v0_l;
                uint r13_ep_e = ctx.R13;
                uint t1_e = r13_ep_e;
                ctx.R3 = Memory.Read32(t1_e);
                ctx.R4 = Memory.Read32(t1_e + 4u);
                ctx.R5 = Memory.Read32(t1_e + 8u);
                ctx.R6 = Memory.Read32(t1_e + 12u);
                uint t0_f = Memory.Read32(t1_e + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_e, 5, false);
                ctx.R13 = r13_ep_e + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t0_f, (t0_f & 1u) != 0);
                if ((t0_f & ~1u) != frameRet) {
                    uint nt_d = (t0_f & ~1u);
                    switch (nt_d) {
                        case 33601044u: goto L1;
                        case 33601056u: goto L2;
                        case 33601070u: goto L3;
                        case 33601082u: goto L4;
                        case 33601106u: goto L5;
                        case 33601130u: goto L6;
                        case 33601212u: goto L11;
                        default: {
                            if ((t0_f & ~1u) - 33601010u < (uint)210u) throw Recomp.JumpError("FUN_0200B5F0", 33601104u, t0_f);
                            uint tRa_d = ctx.R14;
                            Recomp.IndirectJump(ctx, t0_f);
                            Recomp.TailJump(ctx, tRa_d, frameRet);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t0_f & 1u) << 5, 255);
                return;
            L5:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601088u, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(33601216u);
                // Adding 65534 and keeping the low 16 bits gives (R1 - 2) mod 65536. For inputs 0,
                // 1, 2 and 3 this yields 65534, 65535, 0 and 1.
                ctx.R0 = 65534u;
                ctx.R0 = ctx.R1 + ctx.R0;
                ctx.R0 = ctx.R0 << 16;
                ctx.R0 = ctx.R0 >> 16;
                uint v0_m = ctx.R0;
                uint v1_g = 1u;
                uint v2_h = v0_m - v1_g;
                ctx.Z = v2_h == 0u;
                ctx.C = v0_m >= v1_g;
                // Only results above 1, which come from inputs 0 and 1, skip the next check.
                // Inputs 2 and 3 fall through, because 0 and 1 are not unsigned-greater than 1.
                if (ctx.C && !ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601130u, true);
                    goto L6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33601088u, 1, true) + CPUTiming.FetchCycles(33601120u, 2, true);
                // For values 2 and 3 only, the halfword at offset 52 must also be at most 32, or 6
                // is returned.
                ctx.R0 = Loads.Halfword(ctx.R4 + 52u);
                uint v0_n = ctx.R0;
                uint v1_h = 32u;
                uint v2_i = v0_n - v1_h;
                ctx.Z = v2_i == 0u;
                ctx.C = v0_n >= v1_h;
                ctx.V = (int)((v0_n ^ v1_h) & (v0_n ^ v2_i)) < 0;
                if (!(ctx.C && !ctx.Z)) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601130u, true);
                    goto L6;
                }
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33601120u, 3, true);
                ctx.R13 = ctx.R13 + 60u;
                uint v0_o = 6u;
                ctx.N = (int)v0_o < 0;
                ctx.Z = v0_o == 0u;
                ctx.R0 = v0_o;
                uint r13_ep_a = ctx.R13;
                uint t1_a = r13_ep_a;
                ctx.R3 = Memory.Read32(t1_a);
                ctx.R4 = Memory.Read32(t1_a + 4u);
                ctx.R5 = Memory.Read32(t1_a + 8u);
                ctx.R6 = Memory.Read32(t1_a + 12u);
                uint t0_g = Memory.Read32(t1_a + 16u);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_a, 5, false);
                ctx.R13 = r13_ep_a + 20u;
                Scheduler.Cycles += CPUTiming.JumpCycles(t0_g, (t0_g & 1u) != 0);
                if ((t0_g & ~1u) != frameRet) {
                    uint nt_d = (t0_g & ~1u);
                    switch (nt_d) {
                        case 33601044u: goto L1;
                        case 33601056u: goto L2;
                        case 33601070u: goto L3;
                        case 33601082u: goto L4;
                        case 33601106u: goto L5;
                        case 33601130u: goto L6;
                        case 33601212u: goto L11;
                        default: {
                            if ((t0_g & ~1u) - 33601010u < (uint)210u) throw Recomp.JumpError("FUN_0200B5F0", 33601128u, t0_g);
                            uint tRa_d = ctx.R14;
                            Recomp.IndirectJump(ctx, t0_g);
                            Recomp.TailJump(ctx, tRa_d, frameRet);
                            break;
                        }
                    }
                }
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t0_g & 1u) << 5, 255);
                return;
            L6:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601120u, 5, true);
                // The second call gets R0 = 38 and R1 = the first argument kept in R5. R6 is set
                // to 38 as well, and L7 stores it as the block's first halfword.
                ctx.R0 = 38u;
                uint v0_p = ctx.R5;
                uint v1_i = 0u;
                uint v2_j = v0_p + v1_i;
                ctx.C = v2_j < v0_p;
                ctx.V = (int)((v0_p ^ v2_j) & (v1_i ^ v2_j)) < 0;
                ctx.R1 = v2_j;
                uint v6_a = 38u;
                ctx.N = (int)v6_a < 0;
                ctx.Z = v6_a == 0u;
                ctx.R6 = v6_a;
                Scheduler.Cycles += CPUTiming.JumpCycles(33598344u, true);
                ctx.R14 = 33601141u;
                Recomp.PushActiveCall(33601140u);
                Funcs.FUN_0200AB88(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33601140u)) return;
            L7:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601120u, 6, true) + CPUTiming.FetchCycles(33601152u, 10, true);
                // From here R5 points at the 60-byte block. Direct stores fill offsets 0, 2, 4
                // (word), 8 and 10 from R6 and from argument offsets 6, 0, 4 and 8.
                ctx.R5 = ctx.R13;
                ctx.R0 = Loads.Halfword(ctx.R4 + 6u);
                Memory.Write16(ctx.R5, (ushort)ctx.R6);
                ctx.R1 = ctx.R13 + 12u;
                Memory.Write16(ctx.R5 + 2u, (ushort)ctx.R0);
                ctx.R0 = Loads.Word(ctx.R4);
                ctx.R2 = 6u;
                Memory.Write32(ctx.R13 + 4u, ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4 + 4u);
                Memory.Write16(ctx.R5 + 8u, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4 + 8u);
                Memory.Write16(ctx.R5 + 10u, (ushort)ctx.R0);
                // The call receives R0 = argument + 10, R1 = block + 12 and R2 = 6. This matches
                // the shape of the call at L8, which receives argument + 20, block + 22 and 32.
                ctx.R0 = ctx.R4;
                uint v0_q = ctx.R0;
                uint v1_j = 10u;
                uint v2_k = v0_q + v1_j;
                ctx.N = (int)v2_k < 0;
                ctx.Z = v2_k == 0u;
                ctx.C = v2_k < v0_q;
                ctx.V = (int)((v0_q ^ v2_k) & (v1_j ^ v2_k)) < 0;
                ctx.R0 = v2_k;
                Scheduler.Cycles += 2;
                ctx.R14 = 33601173u;
                Recomp.PushActiveCall(33601172u);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33601172u)) return;
            L8:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601152u, 6, true) + CPUTiming.FetchCycles(33601184u, 7, true);
                // The stores continue at block offsets 18, 54 and 20, using argument offsets 16,
                // 52 and 18. Offsets 22 up to 53 are left to the call that takes R1 = block + 22.
                ctx.R0 = Loads.Halfword(ctx.R4 + 16u);
                ctx.R1 = ctx.R13 + 20u;
                ctx.R1 = ctx.R1 + 2u;
                Memory.Write16(ctx.R5 + 18u, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4 + 52u);
                ctx.R2 = 32u;
                Memory.Write16(ctx.R5 + 54u, (ushort)ctx.R0);
                ctx.R0 = Loads.Halfword(ctx.R4 + 18u);
                // R4 moves 20 bytes past the argument start, and its only later use is as this
                // call's R0. Every exit reloads R4 from the stack anyway.
                ctx.R4 = ctx.R4 + 20u;
                Memory.Write16(ctx.R5 + 20u, (ushort)ctx.R0);
                uint v0_r = ctx.R4;
                uint v1_k = 0u;
                uint v2_l = v0_r + v1_k;
                ctx.N = (int)v2_l < 0;
                ctx.Z = v2_l == 0u;
                ctx.C = v2_l < v0_r;
                ctx.V = (int)((v0_r ^ v2_l) & (v1_k ^ v2_l)) < 0;
                ctx.R0 = v2_l;
                Scheduler.Cycles += 2;
                ctx.R14 = 33601199u;
                Recomp.PushActiveCall(33601198u);
                Funcs.FUN_01FF9A60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33601198u)) return;
            L9:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601184u, 4, true);
                // The last call gets the block's start in R0 and 60 in R1, the size reserved by
                // the prologue.
                ctx.R0 = ctx.R13;
                uint v0_s = 60u;
                ctx.N = (int)v0_s < 0;
                ctx.Z = v0_s == 0u;
                ctx.R1 = v0_s;
                Scheduler.Cycles += CPUTiming.JumpCycles(33598548u, true);
                ctx.R14 = 33601207u;
                Recomp.PushActiveCall(33601206u);
                Funcs.FUN_0200AC54(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(33601206u)) return;
            L10:
                Scheduler.Cycles += CPUTiming.FetchCycles(33601184u, 2, true);
                // A nonzero result is returned unchanged through L11. A zero result is replaced by
                // 2 before falling into the exit.
                uint v0_t = ctx.R0;
                uint v1_l = 0u;
                uint v2_m = v0_t - v1_l;
                ctx.N = (int)v2_m < 0;
                ctx.Z = v2_m == 0u;
                ctx.C = v0_t >= v1_l;
                ctx.V = (int)((v0_t ^ v1_l) & (v0_t ^ v2_m)) < 0;
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(33601212u, true);
                    goto L11;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(33601184u, 1, true);
                uint v0_u = 2u;
                ctx.N = (int)v0_u < 0;
                ctx.Z = v0_u == 0u;
                ctx.R0 = v0_u;
            // This is the shared exit for the success path, for nonzero call results and for
            // resumes at L11. The do/while(false) lets a matching return address break straight to
            // the CPSR write. A popped address equal to L11 itself runs the exit again on the next
            // 80 bytes of stack.
            L11:
                uint t1_c;
                do {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(33601184u, 2, true);
                    ctx.R13 = ctx.R13 + 60u;
                    uint r13_ep_f = ctx.R13;
                    uint t1_f = r13_ep_f;
                    ctx.R3 = Memory.Read32(t1_f);
                    ctx.R4 = Memory.Read32(t1_f + 4u);
                    ctx.R5 = Memory.Read32(t1_f + 8u);
                    ctx.R6 = Memory.Read32(t1_f + 12u);
                    t1_c = Memory.Read32(t1_f + 16u);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(t1_f, 5, false);
                    ctx.R13 = r13_ep_f + 20u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(t1_c, (t1_c & 1u) != 0);
                    if ((t1_c & ~1u) == frameRet) break;
                    switch (t1_c & ~1u) {
                        case 33601044u: goto L1;
                        case 33601056u: goto L2;
                        case 33601070u: goto L3;
                        case 33601082u: goto L4;
                        case 33601106u: goto L5;
                        case 33601130u: goto L6;
                        case 33601212u: goto L11;
                    }
                    // This is the same span test as the other exits, reported with this exit's
                    // site address. An address outside the span is handed to IndirectJump and then
                    // TailJump, as on the other exits.
                    if ((t1_c & ~1u) - 33601010u < (uint)210u) throw Recomp.JumpError("FUN_0200B5F0", 33601214u, t1_c);
                    uint tRa_d = ctx.R14;
                    Recomp.IndirectJump(ctx, t1_c);
                    Recomp.TailJump(ctx, tRa_d, frameRet);
                } while (false);
                ctx.WriteCPSR(ctx.CPSR & ~0x20u | (t1_c & 1u) << 5, 255);
            }
        }
    }
}
