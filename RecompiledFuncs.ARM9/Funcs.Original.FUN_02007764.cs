/*
 * Checks whether the record passed in r0 has room for the entry its word at offset 0x34 indexes,
 * and returns 11 at once if it does not. Otherwise it builds a two-word input on the stack: the
 * word at offset 8, then the base at [[r0+8]+0x20]+4 plus the index times 8. It passes that input,
 * an 8-byte output area and the value 8 to FUN_02007254. A nonzero result is returned as is; on
 * zero the output moves into offsets 0x30 and 0x34, the old index goes to 0x38, and FUN_020077F4
 * runs with the record, 7 and 1. Every exit pops the saved words and checks the popped address
 * against the entry LR.
 */
namespace RecompiledFuncs.ARM9;

using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

public static partial class Funcs {
    public static partial class Original {
        public static void FUN_02007764(RecompContext ctx) {
            Recomp.NoteEntry(0x02007764u);
            // __retAddr is the entry LR with the Thumb bit cleared; each pop compares the popped
            // return address against it to tell a normal return from any other jump.
            var __retAddr = ctx.R14 & ~1u;
            // While an unwind is resuming into this function, TakePendingResume picks the
            // call-return label to re-enter, and the jump skips the prologue and the push.
            if (Recomp.HasPendingResume)
                if (Recomp.TakePendingResume(0x0200777eu)) goto LAB_0200777e;
                else if (Recomp.TakePendingResume(0x02007790u)) goto LAB_02007790;
                else if (Recomp.TakePendingResume(0x020077a8u)) goto LAB_020077a8;
            // Charges the fetches of the first block's ten Thumb instructions, push through blo;
            // fetch costs are grouped by 32-byte-aligned region, here 0x02007760.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007760u, 10, thumb: true);
            Recomp.NoteBlock(ctx, 0x02007764u);
            // Pending scheduler events run once the cycle count reaches the next event time,
            // before the block changes any register.
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02007764u);
            var __origSP = ctx.R13;
            var __stackStart = __origSP - 0x10u;
            // Emulates push {r3, r4, r5, lr}: four words go below the entry SP with the lowest
            // register at the lowest address, the order both pops read them back in.
            Memory.Write32(__stackStart, ctx.R3);
            Memory.Write32(__stackStart + 0x4u, ctx.R4);
            Memory.Write32(__stackStart + 0x8u, ctx.R5);
            Memory.Write32(__stackStart + 0xcu, ctx.R14);
            // Subtracting SequentialSaving lowers the charge for four consecutive word stores.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackStart, 4, true);
            ctx.R13 = __origSP - 0x10u;
            // Reserves 16 more bytes of locals, so the frame ends 32 bytes below the entry SP:
            // [sp] and [sp+4] hold the input for FUN_02007254, and [sp+8] and [sp+0xc] take its
            // output.
            ctx.R13 -= 16; // sub sp, #0x10;
            ctx.R5 = ctx.R0; // mov r5, r0;
            ctx.R3 = Loads.Word(ctx.R5 + 8); // ldr r3, [r5, #8];
            // r4 keeps the entry value of offset 0x34, which is stored to offset 0x38 later, after
            // offset 0x34 has been overwritten.
            ctx.R4 = Loads.Word(ctx.R5 + 52); // ldr r4, [r5, #0x34];
            ctx.R2 = Loads.Word(ctx.R3 + 32); // ldr r2, [r3, #0x20];
            // Scales the index by 8, e.g. 5 becomes 40, the byte offset checked against the limit
            // at [r2+8] and added to the base at [r2+4].
            ctx.R1 = ctx.R4 << 3; // lsl r1, r4, #3;
            ctx.R0 = Loads.Word(ctx.R2 + 8); // ldr r0, [r2, #8];
            { // cmp r1, r0;
                // Only C and V are set here; blo reads just C, which is true when r1 >= r0 as
                // unsigned values.
                var __lhs = ctx.R1;
                var __rhs = ctx.R0;
                var __res = __lhs - __rhs;
                ctx.C = __lhs >= __rhs;
                ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __res) & 0x80000000u) != 0;
            }
            // Taken when r1 < r0 unsigned, e.g. r1 = 40 and r0 = 48; with r1 = 48 and r0 = 48 it
            // falls through and returns 11.
            if (!ctx.C) { // blo LAB_0200777e;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200777eu, thumb: true);
                goto LAB_0200777e;
            }
            Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x02007760u, 3, thumb: true); // count no branch
            // Releases the 16 bytes of locals so the pop reads the words the prologue saved.
            ctx.R13 += 16; // add sp, #0x10;
            ctx.N = (int)(ctx.R0 = 11) < 0; // mov r0, #0xb;
            ctx.Z = (ctx.R0 = 11) == 0; // r0 = 11;
            { // pop {r3, r4, r5, pc};
                __origSP = ctx.R13;
                var __stackSrc = ctx.R13;
                ctx.R3 = Memory.Read32(__stackSrc);
                ctx.R4 = Memory.Read32(__stackSrc + 0x4u);
                ctx.R5 = Memory.Read32(__stackSrc + 0x8u);
                // The fourth saved word is the pushed LR and becomes the new PC; its bit 0 selects
                // Thumb state.
                var __cpsrPop = Memory.Read32(__stackSrc + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackSrc, 4, false);
                ctx.R13 = __origSP + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__cpsrPop, (__cpsrPop & 1u) != 0u);
                // On a normal return the popped address equals the entry LR, so no dispatch is
                // needed.
                if ((__cpsrPop & ~1u) == __retAddr) goto __done;
                var __oldLR = ctx.R14; var __tgt = __cpsrPop & ~1u;
                // Exact LR address for unwind checks (clear only the thumb bit, bit 0).
                switch (__tgt) {
                    // Function LR resume points.
                    case 0x0200777eu: goto LAB_0200777e;
                    case 0x020077a8u: goto LAB_020077a8;
                    default: {
                        // Any other address from 0x02007765 to 0x020077ab is not a listed resume
                        // point and throws; addresses outside that range go through IndirectJump
                        // and then TailJump.
                        if ((__cpsrPop & ~1u) >= 0x02007764u + 1u &&
                            (__cpsrPop & ~1u) <= 0x020077aau + 1u)
                            throw Recomp.JumpError("FUN_02007764", 0x0200777cu, __cpsrPop);
                        Recomp.IndirectJump(ctx, __cpsrPop); Recomp.TailJump(ctx, __oldLR, __retAddr); break;
                    }
                }
                __done:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (__cpsrPop & 1u) << 5, 0xFF);
                return;
            }
        LAB_0200777e:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007760u, 1, thumb: true) + CPUTiming.FetchCycles(0x02007780u, 8, thumb: true);
            Memory.Write32(ctx.R13, ctx.R3); // str r3, [sp];
            ctx.R0 = Loads.Word(ctx.R2 + 4); // ldr r0, [r2, #4];
            ctx.R2 = 8; // mov r2, #8;
            { // add r0, r1;
                var __lhs = ctx.R0;
                var __rhs = ctx.R1;
                // Entry address is base plus scaled index, e.g. base 0x1000 and r1 = 40 give
                // 0x1028; the flags from this add are replaced by the cmp after the call.
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = ((__lhs ^ __res) & (__rhs ^ __res) & 0x80000000u) != 0;
                ctx.R0 = __res;
            }
            Memory.Write32(ctx.R13 + 4, ctx.R0); // str r0, [sp, #4];
            // FUN_02007254 gets r0 = sp, pointing at the two input words, r1 = sp + 8 for its
            // output, and r2 = 8.
            ctx.R0 = ctx.R13; // mov r0, sp;
            ctx.R1 = ctx.R13 + 8; // add r1, sp, #8;
            Scheduler.Cycles += CPUTiming.JumpCycles(0x02007254u, thumb: true);
            // LR holds the return address with bit 0 set so the callee returns in Thumb state;
            // PushActiveCall and PopActiveCall bracket the call with that resume point.
            ctx.R14 = 0x02007791u; // adr r14, 0x02007790;
            Recomp.PushActiveCall(0x02007790u);
            Funcs.FUN_02007254(ctx); // bl FUN_02007254;
            Recomp.PopActiveCall();
            // An unwind that is not resuming at this point leaves the function at once, without
            // running the rest.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02007790u)) return;
        LAB_02007790:
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007780u, 2, thumb: true);
            { // cmp r0, #0x0;
                var __lhs = ctx.R0;
                var __rhs = 0x0u;
                var __res = __lhs - __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __lhs >= __rhs;
                ctx.V = ((__lhs ^ __rhs) & (__lhs ^ __res) & 0x80000000u) != 0;
            }
            // bne LAB_020077a8;
            if (!ctx.Z) { Scheduler.Cycles += CPUTiming.JumpCycles(0x020077a8u, thumb: true); goto LAB_020077a8; }
            // Charges six fetches in the 0x02007780 region and four in the 0x020077a0 region.
            Scheduler.Cycles += CPUTiming.FetchCycles(0x02007780u, 6, thumb: true) + CPUTiming.FetchCycles(0x020077a0u, 4, thumb: true);
            // Copies the two output words into offsets 0x30 and 0x34 of r5's record, with the
            // setup of r1 and r2 for the next call in between.
            ctx.R0 = Loads.Word(ctx.R13 + 8); // ldr r0, [sp, #8];
            ctx.R1 = 7; // mov r1, #7;
            Memory.Write32(ctx.R5 + 48, ctx.R0); // str r0, [r5, #0x30];
            ctx.R0 = Loads.Word(ctx.R13 + 12); // ldr r0, [sp, #0xc];
            ctx.R2 = 1; // mov r2, #1;
            Memory.Write32(ctx.R5 + 52, ctx.R0); // str r0, [r5, #0x34];
            { // add r0, r5, #0x0;
                var __lhs = ctx.R5;
                var __rhs = 0x0u;
                var __res = __lhs + __rhs;
                ctx.N = (int)__res < 0;
                ctx.Z = __res == 0;
                ctx.C = __res < __lhs;
                ctx.V = ((__lhs ^ __res) & (__rhs ^ __res) & 0x80000000u) != 0;
                ctx.R0 = __res;
            }
            // Stores the index read at entry, not the value just written to offset 0x34.
            Memory.Write32(ctx.R5 + 56, ctx.R4); // str r4, [r5, #0x38];
            Scheduler.Cycles += CPUTiming.JumpCycles(0x020077f4u, thumb: true);
            ctx.R14 = 0x020077a9u; // adr r14, 0x020077a8;
            Recomp.PushActiveCall(0x020077a8u);
            // FUN_020077F4 gets r0 = the record, r1 = 7 and r2 = 1, and its r0 becomes this
            // function's return value.
            Funcs.FUN_020077F4(ctx); // bl FUN_020077f4;
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020077a8u)) return;
        LAB_020077a8:
            do { // LAB_020077a8
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x020077a0u, 2, thumb: true);
                // Drops the 16 bytes of locals before the saved registers are popped.
                ctx.R13 += 16; // add sp, #0x10;
                __origSP = ctx.R13;
                var __stackSrc = ctx.R13;
                ctx.R3 = Memory.Read32(__stackSrc);
                ctx.R4 = Memory.Read32(__stackSrc + 0x4u);
                ctx.R5 = Memory.Read32(__stackSrc + 0x8u);
                var __cpsrPop = Memory.Read32(__stackSrc + 0xcu);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(__stackSrc, 4, false);
                ctx.R13 = __origSP + 0x10u;
                Scheduler.Cycles += CPUTiming.JumpCycles(__cpsrPop, (__cpsrPop & 1u) != 0u);
                if ((__cpsrPop & ~1u) == __retAddr) goto LAB_02007764_done;
                var __oldLR = ctx.R14; var __tgt = __cpsrPop & ~1u;
                // Exact LR address for unwind checks (clear only the thumb bit, bit 0).
                switch (__tgt) {
                    // Function LR resume points.
                    case 0x0200777eu: goto LAB_0200777e;
                    case 0x020077a8u: goto LAB_020077a8;
                    default: {
                        if ((__cpsrPop & ~1u) >= 0x02007764u + 1u &&
                            (__cpsrPop & ~1u) <= 0x020077aau + 1u)
                            throw Recomp.JumpError("FUN_02007764", 0x020077aau, __cpsrPop);
                        Recomp.IndirectJump(ctx, __cpsrPop); Recomp.TailJump(ctx, __oldLR, __retAddr); break;
                    }
                }
            LAB_02007764_done:
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (__cpsrPop & 1u) << 5, 0xFF);
                return;
            } while (true);
        }
    }
}
