/*
 * Runs a group of guest ARM7 routines against the shared RecompContext registers, flags and stack.
 * Each block adds its cost to Scheduler.Cycles and lets Recomp.HandleEvents run once the count
 * reaches Scheduler.NextEvent. FUN_037FB144 scales a value, passes it through two calls and then
 * spins on a stack word until that word reads zero. FUN_037FB1B8 with static_1_037FB1D8 and
 * FUN_037FB20C, and FUN_037FB224 and FUN_037FB258 with their helper pairs, form loops in which two
 * methods call each other until an exit test passes; R5 or R2 carries the loop state between them.
 * The remaining methods each issue one software interrupt and return. Each method that returns on
 * its own compares the resulting R14 with the link value captured on entry and sends any other
 * target through Recomp.IndirectJump.
 */
using System.Runtime.CompilerServices;
using NTRModern;
using NTRModern.ARM7;
using LibRecomp.ARM7;
using RecompContext = LibRecomp.RecompContext;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Takes a value in R0 and a second argument in R1; R1 is kept in R4 across the first
            /// call and passed on in R3 to the second. The method can be re-entered part-way: when
            /// Recomp.HasPendingResume is set, a matching pending resume point jumps straight to
            /// the code after one of its two calls.
            /// </summary>
            public static void FUN_037FB144(RecompContext ctx) {
                Recomp.NoteEntry(58700100);
                // Link value captured on entry; the final return compares the popped R14 with it
                // to tell an ordinary return from any other jump.
                uint lr = ctx.R14 & ~1u;
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(58700148)) goto resume_58700148;
                    if (Recomp.TakePendingResume(58700188)) goto resume_58700188;
                }
                // Each block adds its fixed cost before checking whether events are due, with
                // 58700100 identifying this block to NoteBlock and HandleEvents.
                Scheduler.Cycles += 26;
                Recomp.NoteBlock(ctx, 58700100);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700100);
                // push r2-r4, lr
                uint sp94 = ctx.R13;
                uint addr96 = sp94 - 16;
                Memory.Write32(addr96, ctx.R2);
                Memory.Write32(addr96 + 4, ctx.R3);
                Memory.Write32(addr96 + 8, ctx.R4);
                Memory.Write32(addr96 + 12, ctx.R14);
                // The four stores are consecutive, so the cost model subtracts
                // CPUTiming.SequentialSaving for them.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr96, 4);
                ctx.R13 = sp94 - 16;
                ctx.R2 = Loads.Word(58700208);
                ctx.R12 = 1;
                // The multiply cost depends on the multiplier value in R2, via
                // CPUTiming.UnsignedMultiply.
                Scheduler.Cycles += 2 + CPUTiming.UnsignedMultiply(ctx.R2);
                // Forms the full 64-bit product of R0 and the loaded word, then shifts it right by
                // 6 across both halves. R0 gets low>>6 with the high word's bottom 6 bits placed
                // in bits 26-31, and R1 gets high>>6. Example: a product of 0x1_0000_0040 has low
                // 0x40 and high 1, giving R0 = 0x04000001 and R1 = 0.
                ulong product = (ulong)ctx.R0 * (ulong)ctx.R2;
                ctx.R3 = (uint)product;
                ctx.R2 = (uint)(product >> 32);
                ctx.R0 = ctx.R3 >> 6;
                // mov
                ctx.R4 = ctx.R1;
                // mov
                ctx.R1 = ctx.R2 >> 6;
                ctx.R0 = ctx.R0 | (ctx.R2 << 26);
                // R3 = 0 and R2 = 1000 form the 64-bit pair 1000, alongside the shifted pair in
                // R0:R1, when FUN_037FB4E4 is called.
                ctx.R3 = 0;
                ctx.R2 = 1000;
                // Sets the word at SP+4 to 1. The loop after the second call keeps spinning while
                // this word is nonzero, and nothing later in this method writes it again.
                Memory.Write32(ctx.R13 + (0x4), ctx.R12);
                Scheduler.Cycles += 4;
                // R14 holds the resume address for the callee's return check. The same number is
                // registered with PushActiveCall so an unwind can come back to resume_58700148.
                ctx.R14 = 58700148;
                Recomp.PushActiveCall(58700148);
                FUN_037FB4E4(ctx);
                Recomp.PopActiveCall();
                // While unwinding, the method continues only when TryResumeAt accepts this point;
                // otherwise it returns so the unwind carries on outward.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58700148)) return;
                resume_58700148:
                Scheduler.Cycles += 24;
                // Stores the address of the SP+4 flag word at [SP], so the word on top of the
                // stack at the next call is a pointer to the flag.
                ctx.R3 = ctx.R13 + 4;
                Memory.Write32(ctx.R13, ctx.R3);
                ctx.R2 = Loads.Word(58700212);
                // mov
                ctx.R3 = ctx.R4;
                // Two loads: first a fixed word, then the word it points to. R0 becomes that value
                // plus 568 + 1024, an offset of 1592.
                ctx.R2 = Loads.Word(ctx.R2);
                ctx.R12 = ctx.R2 + 568;
                // mov
                ctx.R2 = ctx.R1;
                // mov
                ctx.R1 = ctx.R0;
                // Arguments for FUN_037FDD9C: R0 is the computed address, R1 and R2 are the R0 and
                // R1 left by FUN_037FB4E4, and R3 is the caller's original R1 taken from R4.
                ctx.R0 = ctx.R12 + 1024;
                Scheduler.Cycles += 4;
                ctx.R14 = 58700188;
                Recomp.PushActiveCall(58700188);
                FUN_037FDD9C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(58700188)) return;
                resume_58700188:
                while (true) {
                    Scheduler.Cycles += 8;
                    Recomp.NoteBlock(ctx, 58700188);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700188);
                    ctx.R0 = Loads.Word(ctx.R13 + (0x4));
                    // cmp
                    {
                        uint rn = ctx.R0;
                        // Comparing with 0 always sets C and clears V; only Z decides the branch
                        // below.
                        uint op2 = 0;
                        uint res = rn - op2;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = rn >= op2;
                        ctx.V = ((int)((rn ^ op2) & (rn ^ res))) < 0;
                    }
                    // Nonzero flag: charge 4 cycles and poll again.
                    if (!ctx.Z) {
                        Scheduler.Cycles += 4;
                    } else {
                        Scheduler.Cycles += 6;
                        // pop r2-r4, pc
                        uint sp156 = ctx.R13;
                        uint addr158 = sp156;
                        ctx.R2 = Memory.Read32(addr158);
                        ctx.R3 = Memory.Read32(addr158 + 4);
                        ctx.R4 = Memory.Read32(addr158 + 8);
                        ctx.R14 = Memory.Read32(addr158 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(addr158, 4);
                        ctx.R13 = sp156 + 16;
                        uint target160 = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(target160, (target160 & 1) != 0);
                        // A popped return address matching the entry link falls through to the
                        // break; any other target is checked below.
                        if ((target160 & ~1u) != lr) {
                            uint target = target160;
                            // A target equal to the loop head re-enters the polling loop instead
                            // of leaving the method.
                            if ((target & ~1u) == 58700188) continue;
                            // The unsigned subtraction tests 58700102 <= target < 58700102 + 0x6A
                            // in one compare. A target below the start wraps to a huge value, so
                            // 58700100 itself is not rejected. Targets inside that span raise
                            // JumpError.
                            if ((target & ~1u) - 58700102u < 0x6A) throw Recomp.JumpError("FUN_037FB144", 58700204, target160);
                            uint returnAddress = ctx.R14;
                            // Any other target runs through IndirectJump. TailJump then receives
                            // the popped return address and the entry link.
                            Recomp.IndirectJump(ctx, target160);
                            Recomp.TailJump(ctx, returnAddress, lr);
                        }
                        break;
                    }
                }
                // Bit 0 of R14 decides the state bit 0x20 written into CPSR, which keeps the
                // instruction-set mode in step with the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Sets up and starts a status-wait loop. It pushes R3-R5 and R14 and loads a base into
            /// R1, deriving R2 = base + 492 and R3 = base + 372 as halfword locations. It then sets
            /// R12 = 0 and the loop flag R5 = 1 and enters FUN_037FB20C.
            /// </summary>
            public static void FUN_037FB1B8(RecompContext ctx) {
                Recomp.NoteEntry(58700216);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 20;
                Recomp.NoteBlock(ctx, 58700216);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700216);
                // push r3-r5, lr
                uint sp308 = ctx.R13;
                uint addr310 = sp308 - 16;
                Memory.Write32(addr310, ctx.R3);
                Memory.Write32(addr310 + 4, ctx.R4);
                Memory.Write32(addr310 + 8, ctx.R5);
                Memory.Write32(addr310 + 12, ctx.R14);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr310, 4);
                ctx.R13 = sp308 - 16;
                ctx.R1 = Loads.Word(58700316);
                // R14 is reused as a data pointer, because static_1_037FB1D8 reads and writes a
                // halfword at it. FUN_037FB20C also captures its entry link from this value, so
                // its final return check compares the popped R14 with this loaded word.
                ctx.R14 = Loads.Word(58700320);
                ctx.R5 = 1;
                ctx.R2 = ctx.R1 + 492;
                ctx.R3 = ctx.R1 + 372;
                ctx.R12 = 0;
                Scheduler.Cycles += 4;
                // The loaded R14 is captured before the loop runs, because the loop's pop replaces
                // ctx.R14.
                uint target338 = ctx.R14;
                FUN_037FB20C(ctx);
                Recomp.TailJump(ctx, target338, lr);
            }
            /// <summary>
            /// One loop pass, which falls into FUN_037FB20C and has no return of its own. It saves
            /// the halfword at [R14] in R4, writes R12 over it, tests two halfwords, and writes the
            /// saved value back before the pass ends.
            /// </summary>
            public static void static_1_037FB1D8(RecompContext ctx) {
                Recomp.NoteEntry(58700248);
                Scheduler.Cycles += 32;
                Recomp.NoteBlock(ctx, 58700248);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700248);
                ctx.R4 = Loads.Halfword(ctx.R14);
                Memory.Write16(ctx.R14, (ushort)ctx.R12);
                // Exit test: Z stays set when both low bits of [R3] are 1. Otherwise [R2] is read,
                // and each later cmp runs only while Z is clear, so Z ends set when [R2] is 5, 7
                // or 8.
                ctx.R0 = Loads.Halfword(ctx.R3);
                ctx.R0 = ctx.R0 & 0x3;
                // cmp
                {
                    uint rn = ctx.R0;
                    uint op2 = 3u;
                    uint res = rn - op2;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ res))) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += 2;
                    ctx.R0 = Loads.Halfword(ctx.R2);
                }
                if (!ctx.Z) {
                    // cmp
                    {
                        uint rn = ctx.R0;
                        uint op2 = 5u;
                        uint res = rn - op2;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = rn >= op2;
                        ctx.V = ((int)((rn ^ op2) & (rn ^ res))) < 0;
                    }
                }
                if (!ctx.Z) {
                    // cmp
                    {
                        uint rn = ctx.R0;
                        uint op2 = 7u;
                        uint res = rn - op2;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = rn >= op2;
                        ctx.V = ((int)((rn ^ op2) & (rn ^ res))) < 0;
                    }
                }
                if (!ctx.Z) {
                    // cmp
                    {
                        uint rn = ctx.R0;
                        uint op2 = 8u;
                        uint res = rn - op2;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = rn >= op2;
                        ctx.V = ((int)((rn ^ op2) & (rn ^ res))) < 0;
                    }
                }
                // No match: R12 is written to [R1] and copied into R5. With R12 = 0 from
                // FUN_037FB1B8, this clears R5 and the next FUN_037FB20C check leaves the loop.
                // Example: [R3] & 3 = 1 with [R2] = 6 exits, while [R3] & 3 = 3 repeats the pass.
                if (!ctx.Z) {
                    Memory.Write16(ctx.R1, (ushort)ctx.R12);
                }
                // This load leaves the flags alone, so the conditional move below still uses Z
                // from the compare chain. R0 ends the pass holding the halfword read back from
                // [R14].
                ctx.R0 = Loads.Halfword(ctx.R14);
                if (!ctx.Z) {
                    ctx.R5 = ctx.R12;
                }
                // Restores the halfword saved at the start of the pass.
                Memory.Write16(ctx.R14, (ushort)ctx.R4);
                FUN_037FB20C(ctx);
            }
            /// <summary>
            /// Loop head: a nonzero R5 runs another pass through static_1_037FB1D8. A zero R5 pops
            /// R3-R5 and the return address pushed by FUN_037FB1B8, then returns.
            /// </summary>
            public static void FUN_037FB20C(RecompContext ctx) {
                Recomp.NoteEntry(58700300);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700300);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700300);
                // cmp
                {
                    uint rn = ctx.R5;
                    uint op2 = 0;
                    uint res = rn - op2;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ res))) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += 4;
                    uint target338 = ctx.R14;
                    static_1_037FB1D8(ctx);
                    Recomp.TailJump(ctx, target338, lr);
                    return;
                }
                Scheduler.Cycles += 6;
                // pop r3-r5, pc
                uint sp350 = ctx.R13;
                uint addr352 = sp350;
                ctx.R3 = Memory.Read32(addr352);
                ctx.R4 = Memory.Read32(addr352 + 4);
                ctx.R5 = Memory.Read32(addr352 + 8);
                ctx.R14 = Memory.Read32(addr352 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(addr352, 4);
                ctx.R13 = sp350 + 16;
                uint target354 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target354, (target354 & 1) != 0);
                if ((target354 & ~1u) != lr) {
                    uint target = target354;
                    // Rejects targets from 58700302 up to 58700315, inside this routine past its
                    // entry.
                    if ((target & ~1u) - 58700302u < 0x0E) throw Recomp.JumpError("FUN_037FB20C", 58700312, target354);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target354);
                    Recomp.TailJump(ctx, returnAddress, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Starts a bounded poll: R1 gets a halfword location from a fixed word, R2 = 0 counts
            /// reads, and FUN_037FB244 runs the loop. The result is R0 = 0 once bit 0 of [R1] is
            /// seen clear, or R0 = 1 after 10240 reads with the bit set.
            /// </summary>
            public static void FUN_037FB224(RecompContext ctx) {
                Recomp.NoteEntry(58700324);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 58700324);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700324);
                ctx.R1 = Loads.Word(58700372);
                ctx.R2 = 0;
                Scheduler.Cycles += 4;
                uint target370 = ctx.R14;
                FUN_037FB244(ctx);
                Recomp.TailJump(ctx, target370, lr);
            }
            /// <summary>
            /// One poll: if bit 0 of [R1] is clear, the loop ends with R0 = 0 and returns; if it is
            /// set, R2 is incremented and control goes back to the bound check.
            /// </summary>
            public static void static_1_037FB230(RecompContext ctx) {
                Recomp.NoteEntry(58700336);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 58700336);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700336);
                ctx.R0 = Loads.Halfword(ctx.R1);
                // tst
                {
                    uint rn = ctx.R0 & 1u;
                    ctx.N = (int)rn < 0;
                    ctx.Z = rn == 0;
                }
                // Z set means bit 0 was clear, so the result becomes 0.
                if (ctx.Z) ctx.R0 = 0;
                if (ctx.Z) {
                    uint target382 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target382, (target382 & 1) != 0);
                    if ((target382 & ~1u) != lr) {
                        uint target = target382;
                        if ((target & ~1u) - 58700338u < 0x12) throw Recomp.JumpError("static_1_037FB230", 58700348, target382);
                        uint returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, target382);
                        Recomp.TailJump(ctx, returnAddress, lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
                Scheduler.Cycles += 2;
                ctx.R2 = ctx.R2 + 1;
                FUN_037FB244(ctx);
            }
            /// <summary>
            /// Bound check on R2: an unsigned compare with C clear means R2 &lt; 10240, so another
            /// poll runs; otherwise R0 = 1 is returned. Example: if bit 0 clears on the third read,
            /// reads happen at R2 = 0, 1 and 2, and the result is 0 with R2 = 2. If the bit never
            /// clears, 10240 reads run before R2 reaches 10240.
            /// </summary>
            public static void FUN_037FB244(RecompContext ctx) {
                Recomp.NoteEntry(58700356);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700356);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700356);
                // cmp
                {
                    uint rn = ctx.R2;
                    uint op2 = 10240u;
                    uint res = rn - op2;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ res))) < 0;
                }
                if (!ctx.C) {
                    Scheduler.Cycles += 4;
                    uint target370 = ctx.R14;
                    static_1_037FB230(ctx);
                    Recomp.TailJump(ctx, target370, lr);
                    return;
                }
                Scheduler.Cycles += 4;
                ctx.R0 = 1;
                uint target376 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target376, (target376 & 1) != 0);
                if ((target376 & ~1u) != lr) {
                    uint target = target376;
                    if ((target & ~1u) - 58700358u < 0x0E) throw Recomp.JumpError("FUN_037FB244", 58700368, target376);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target376);
                    Recomp.TailJump(ctx, returnAddress, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// The same bounded poll as FUN_037FB224, but using its own location word. FUN_037FB278
            /// and static_1_037FB264 mirror FUN_037FB244 and static_1_037FB230 step for step.
            /// </summary>
            public static void FUN_037FB258(RecompContext ctx) {
                Recomp.NoteEntry(58700376);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 58700376);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700376);
                ctx.R1 = Loads.Word(58700424);
                ctx.R2 = 0;
                Scheduler.Cycles += 4;
                uint target422 = ctx.R14;
                FUN_037FB278(ctx);
                Recomp.TailJump(ctx, target422, lr);
            }
            /// <summary>
            /// Poll step for FUN_037FB278: a clear bit 0 of [R1] returns 0, and a set bit
            /// increments R2 and re-checks the bound.
            /// </summary>
            public static void static_1_037FB264(RecompContext ctx) {
                Recomp.NoteEntry(58700388);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 10;
                Recomp.NoteBlock(ctx, 58700388);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700388);
                ctx.R0 = Loads.Halfword(ctx.R1);
                // tst
                {
                    uint rn = ctx.R0 & 1u;
                    ctx.N = (int)rn < 0;
                    ctx.Z = rn == 0;
                }
                if (ctx.Z) ctx.R0 = 0;
                if (ctx.Z) {
                    uint target434 = ctx.R14;
                    Scheduler.Cycles += CPUTiming.JumpCycles(target434, (target434 & 1) != 0);
                    if ((target434 & ~1u) != lr) {
                        uint target = target434;
                        if ((target & ~1u) - 58700390u < 0x12) throw Recomp.JumpError("static_1_037FB264", 58700400, target434);
                        uint returnAddress = ctx.R14;
                        Recomp.IndirectJump(ctx, target434);
                        Recomp.TailJump(ctx, returnAddress, lr);
                    }
                    ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
                    return;
                }
                Scheduler.Cycles += 2;
                ctx.R2 = ctx.R2 + 1;
                FUN_037FB278(ctx);
            }
            /// <summary>
            /// Returns 1 once R2 reaches 10240 (unsigned), the same bound as FUN_037FB244.
            /// </summary>
            public static void FUN_037FB278(RecompContext ctx) {
                Recomp.NoteEntry(58700408);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700408);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700408);
                // cmp
                {
                    uint rn = ctx.R2;
                    uint op2 = 10240u;
                    uint res = rn - op2;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = rn >= op2;
                    ctx.V = ((int)((rn ^ op2) & (rn ^ res))) < 0;
                }
                if (!ctx.C) {
                    Scheduler.Cycles += 4;
                    uint target422 = ctx.R14;
                    static_1_037FB264(ctx);
                    Recomp.TailJump(ctx, target422, lr);
                    return;
                }
                Scheduler.Cycles += 4;
                ctx.R0 = 1;
                uint target428 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target428, (target428 & 1) != 0);
                if ((target428 & ~1u) != lr) {
                    uint target = target428;
                    if ((target & ~1u) - 58700410u < 0x0E) throw Recomp.JumpError("FUN_037FB278", 58700420, target428);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target428);
                    Recomp.TailJump(ctx, returnAddress, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Issues SWI 0x03 with registers as the caller left them, then returns. The block
            /// after the interrupt is noted separately, so due events can run between the interrupt
            /// and the return.
            /// </summary>
            public static void FUN_037FB290(RecompContext ctx) {
                Recomp.NoteEntry(58700432);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700432);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700432);
                Scheduler.Cycles += 4;
                Recomp.SWI(ctx, 0x03);
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700434);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700434);
                uint target452 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target452, (target452 & 1) != 0);
                if ((target452 & ~1u) != lr) {
                    uint target = target452;
                    // Only a target of 58700434, with or without bit 0 set, counts as a jump into
                    // this routine.
                    if ((target & ~1u) - 58700434u < 0x02) throw Recomp.JumpError("FUN_037FB290", 58700434, target452);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target452);
                    Recomp.TailJump(ctx, returnAddress, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Same shape as FUN_037FB290, but issuing SWI 0x06.
            /// </summary>
            public static void FUN_037FB2AA(RecompContext ctx) {
                Recomp.NoteEntry(58700458);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700458);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700458);
                Scheduler.Cycles += 4;
                Recomp.SWI(ctx, 0x06);
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700460);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700460);
                uint target478 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target478, (target478 & 1) != 0);
                if ((target478 & ~1u) != lr) {
                    uint target = target478;
                    if ((target & ~1u) - 58700460u < 0x02) throw Recomp.JumpError("FUN_037FB2AA", 58700460, target478);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target478);
                    Recomp.TailJump(ctx, returnAddress, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Same shape as FUN_037FB290, but issuing SWI 0x07.
            /// </summary>
            public static void FUN_037FB2AE(RecompContext ctx) {
                Recomp.NoteEntry(58700462);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700462);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700462);
                Scheduler.Cycles += 4;
                Recomp.SWI(ctx, 0x07);
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700464);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700464);
                uint target482 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target482, (target482 & 1) != 0);
                if ((target482 & ~1u) != lr) {
                    uint target = target482;
                    if ((target & ~1u) - 58700464u < 0x02) throw Recomp.JumpError("FUN_037FB2AE", 58700464, target482);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target482);
                    Recomp.TailJump(ctx, returnAddress, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
            /// <summary>
            /// Moves the caller's R0 into R1 and sets R0 = 1 before issuing SWI 0x08.
            /// </summary>
            public static void FUN_037FB2B6(RecompContext ctx) {
                Recomp.NoteEntry(58700470);
                uint lr = ctx.R14 & ~1u;
                Scheduler.Cycles += 8;
                Recomp.NoteBlock(ctx, 58700470);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700470);
                // adds
                {
                    // Adding 0 copies R0 to R1 and always clears C and V. N and Z come from the
                    // movs that follows, so the interrupt sees N = 0 and Z = 0.
                    uint lhs = ctx.R0;
                    uint rhs = 0u;
                    uint sum = lhs + rhs;
                    ctx.C = sum < lhs;
                    ctx.V = ((int)((lhs ^ sum) & (rhs ^ sum))) < 0;
                    ctx.R1 = sum;
                }
                // movs
                {
                    uint value = 1u;
                    ctx.N = (int)value < 0;
                    ctx.Z = value == 0;
                    ctx.R0 = value;
                }
                Scheduler.Cycles += 4;
                Recomp.SWI(ctx, 0x08);
                Scheduler.Cycles += 4;
                Recomp.NoteBlock(ctx, 58700476);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 58700476);
                uint target500 = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(target500, (target500 & 1) != 0);
                if ((target500 & ~1u) != lr) {
                    uint target = target500;
                    // Targets from 58700472 up to 58700477 are rejected as jumps into this
                    // routine.
                    if ((target & ~1u) - 58700472u < 0x06) throw Recomp.JumpError("FUN_037FB2B6", 58700476, target500);
                    uint returnAddress = ctx.R14;
                    Recomp.IndirectJump(ctx, target500);
                    Recomp.TailJump(ctx, returnAddress, lr);
                }
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((ctx.R14 & 1) << 5), 0xFF);
            }
        }
    }
}
