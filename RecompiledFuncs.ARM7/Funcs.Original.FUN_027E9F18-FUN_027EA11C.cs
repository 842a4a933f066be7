/*
 * These are routines that run against a RecompContext. Each takes its arguments in R0 or R1, reads
 * and writes guest memory through Loads and Memory, adds cycles to Scheduler, and returns a status
 * in R0 by jumping to R14. Five of them work on a flag halfword at offset 58 of a block found by
 * adding 768 to the word stored at 0x0380FFF4. Each of those five returns 5 when an argument is
 * above 1, and otherwise copies an argument's low bit into one or two bits of that halfword. Two
 * of them also write bit 3 XOR bit 5 of that halfword to 0x04808290. The last routine saves
 * registers on the guest stack, calls FUN_027EAC68 twice with an argument pointer, then masks or
 * sets bits in a halfword at offset 176.
 */
using LibRecomp;
using LibRecomp.ARM7;
using NTRModern.ARM7;

namespace RecompiledFuncs.ARM7 {
    public static partial class Funcs {
        public static partial class Original {
            /// <summary>
            /// Treats R0 as an on/off value. R0 above 1 returns 5 and changes nothing. Otherwise
            /// R0's low bit is copied into bit 3 of the flag halfword at +58, bit 3 XOR bit 5 of
            /// that halfword is written to 0x04808290, and 0 is returned. For R0 = 1 with bit 5
            /// clear, the halfword gains bit 3 (value 8) and 1 is written.
            /// </summary>
            public static void FUN_027E9F18(RecompContext ctx) {
                Recomp.NoteEntry(0x027E9F18);
                // The return address is captured at entry with bit 0 cleared. A later jump to R14
                // that lands on it is handled as an ordinary return, not a tail jump.
                uint TAIL_RETURN_0x027E9F18 = ctx.R14 & (~1u);
                unchecked {
                    // Charges the entry block's cycles, then lets the scheduler run any event that
                    // has come due before the body executes.
                    Scheduler.Cycles += 12;
                    Recomp.NoteBlock(ctx, 0x027E9F18);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E9F18);
                    {
                        // Emulates CMP R0, #1. C is set when R0 >= 1 unsigned, and V comes from
                        // signed overflow of the subtraction. The flags stay in ctx for the
                        // conditional steps that follow.
                        uint lhs = ctx.R0, rhs = (uint)1, res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (lhs >= rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    }
                    // C set and Z clear means R0 > 1 unsigned. So 2 and 0xFFFFFFFF both take this
                    // early exit with 5 in R0, while 0 and 1 fall through.
                    if (ctx.C && !ctx.Z) {
                        ctx.R0 = (uint)5;
                    }
                    if (ctx.C && !ctx.Z) {
                        {
                            // Returning means jumping to R14 and charging that jump's cycle cost.
                            // Bit 0 of the target marks a Thumb destination.
                            uint jumpAddr = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                            if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027E9F18) {
                                // The unsigned subtraction makes this a single range test. A
                                // target from 0x027E9F1A up to 0x027E9F7F lies inside this
                                // routine, which has no labels to enter, so it raises a jump
                                // error. Addresses below the range wrap to large values and pass
                                // the test.
                                if (((jumpAddr & (~1u))) - 0x027E9F1A < 0x66) {
                                    throw Recomp.JumpError("FUN_027E9F18", 0x027E9F20, jumpAddr);
                                }
                                {
                                    // R14 is captured before IndirectJump runs, since the
                                    // jumped-to code may change it. TailJump then gets both that
                                    // target and the entry return address.
                                    uint TAIL_CALL_ADDR = ctx.R14;
                                    Recomp.IndirectJump(ctx, jumpAddr);
                                    Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027E9F18);
                                }
                            }
                            {
                                // Sets or clears CPSR bit 5, the Thumb state bit, from bit 0 of
                                // R14. Execution then resumes in the state the caller encoded in
                                // its return address; R14 = 0x02000001, for example, sets it.
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                                return;
                            }
                        }
                    }
                    // Cycle cost for the whole straight-line body up to the final jump.
                    Scheduler.Cycles += 164;
                    ctx.R3 = 0x0380FFF4;
                    // R0 << 16 followed by >> 16 keeps only the low 16 bits. After the range check
                    // above, these are 0 or 1.
                    ctx.R0 = (ctx.R0 << 16);
                    ctx.R2 = Loads.Word(ctx.R3);
                    ctx.R1 = (ctx.R0 >> 16);
                    // The word at 0x0380FFF4 is used as a pointer. The fields touched here lie 768
                    // bytes past it, with the flag halfword at +58.
                    ctx.R0 = (ctx.R2 + 768);
                    ctx.R2 = Loads.Halfword(ctx.R0 + 58);
                    // Shifting the argument up to bit 31 and then down 28 places leaves its bit 0
                    // at bit 3 (value 8), which fills the bit 3 just cleared. Halfword 0x0021
                    // becomes 0x0029 with R0 = 1 and stays 0x0021 with R0 = 0.
                    ctx.R1 = (ctx.R1 << 31);
                    ctx.R2 = (ctx.R2 & (~8u));
                    ctx.R1 = (ctx.R2 | (ctx.R1 >> 28));
                    Memory.Write16(ctx.R0 + 58, (ushort)(ctx.R1));
                    // The pointer and halfword are read from memory again instead of reused from
                    // registers, so the value derived below reflects what was just stored.
                    ctx.R0 = Loads.Word(ctx.R3);
                    ctx.R1 = 0x04808290;
                    ctx.R0 = (ctx.R0 + 768);
                    ctx.R3 = Loads.Halfword(ctx.R0 + 58);
                    ctx.R0 = 0;
                    // <<28 then >>31 isolates bit 3, and <<26 then >>31 isolates bit 5. Their XOR
                    // is 0 or 1; for example, 0x0029 gives 1 ^ 1 = 0.
                    ctx.R2 = (ctx.R3 << 28);
                    ctx.R3 = (ctx.R3 << 26);
                    ctx.R2 = (ctx.R2 >> 31);
                    ctx.R2 = (ctx.R2 ^ (ctx.R3 >> 31));
                    // Only the single XOR bit reaches 0x04808290. R0 was already zeroed above as
                    // the success result.
                    Memory.Write16(ctx.R1, (ushort)(ctx.R2));
                    {
                        uint jumpAddr = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                        if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027E9F18) {
                            if (((jumpAddr & (~1u))) - 0x027E9F1A < 0x66) {
                                throw Recomp.JumpError("FUN_027E9F18", 0x027E9F74, jumpAddr);
                            }
                            {
                                uint TAIL_CALL_ADDR = ctx.R14;
                                Recomp.IndirectJump(ctx, jumpAddr);
                                Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027E9F18);
                            }
                        }
                        {
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Takes two 0/1 arguments and returns 5 if R0 or R1 exceeds 1. R0 = 0 copies R1's low
            /// bit into bit 5 of the flag halfword at +58. R0 = 1 first requires the halfword at
            /// +46 to equal 1, returning 11 otherwise, and then clears bit 5. Both paths then copy
            /// R0's low bit into bit 4, write bit 3 XOR bit 5 to 0x04808290 and return 0.
            /// </summary>
            public static void FUN_027E9F80(RecompContext ctx) {
                Recomp.NoteEntry(0x027E9F80);
                uint TAIL_RETURN_0x027E9F80 = ctx.R14 & (~1u);
                unchecked {
                    // If the runtime holds a pending resume for one of this routine's three inner
                    // labels, execution jumps straight there. This skips the entry cycle charge
                    // and the argument checks.
                    if (Recomp.HasPendingResume) {
                        if (Recomp.TakePendingResume(0x027E9FA8)) goto L0x027E9FA8;
                        if (Recomp.TakePendingResume(0x027E9FD0)) goto L0x027E9FD0;
                        if (Recomp.TakePendingResume(0x027E9FF4)) goto L0x027E9FF4;
                    }
                    Scheduler.Cycles += 42;
                    Recomp.NoteBlock(ctx, 0x027E9F80);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027E9F80);
                    // R2 holds the pointer's address for each path below, including the shared
                    // tail at L0x027E9FF4.
                    ctx.R2 = 0x0380FFF4;
                    {
                        uint lhs = ctx.R0, rhs = (uint)1, res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (lhs >= rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    }
                    // The second compare runs only when R0 <= 1. So the HI test below is true when
                    // R0 > 1 or, failing that, when R1 > 1; R0 = 0 with R1 = 3 therefore returns
                    // 5.
                    if (!ctx.C || ctx.Z) {
                        {
                            uint lhs = ctx.R1, rhs = (uint)1, res = lhs - rhs;
                            ctx.N = (int)res < 0;
                            ctx.Z = res == 0;
                            ctx.C = (lhs >= rhs);
                            ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                        }
                    }
                    if (ctx.C && !ctx.Z) {
                        ctx.R0 = (uint)5;
                    }
                    if (ctx.C && !ctx.Z) {
                        {
                            uint jumpAddr = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                            if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027E9F80) {
                                // A return target that is one of this routine's own labels is
                                // entered directly. Other targets from 0x027E9F82 to 0x027EA04B
                                // raise a jump error.
                                switch (jumpAddr & (~1u)) {
                                    case 0x027E9FA8: goto L0x027E9FA8;
                                    case 0x027E9FD0: goto L0x027E9FD0;
                                    case 0x027E9FF4: goto L0x027E9FF4;
                                }
                                if (((jumpAddr & (~1u))) - 0x027E9F82 < 0xCA) {
                                    throw Recomp.JumpError("FUN_027E9F80", 0x027E9F90, jumpAddr);
                                }
                                {
                                    uint TAIL_CALL_ADDR = ctx.R14;
                                    Recomp.IndirectJump(ctx, jumpAddr);
                                    Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027E9F80);
                                }
                            }
                            {
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                                return;
                            }
                        }
                    }
                    Scheduler.Cycles += 8;
                    {
                        uint lhs = ctx.R0, rhs = (uint)0, res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (lhs >= rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    }
                    // R0 is 0 or 1 at this point. The value 0 selects the path that copies R1 into
                    // bit 5.
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        goto L0x027E9FA8;
                    }
                    Scheduler.Cycles += 8;
                    {
                        uint lhs = ctx.R0, rhs = (uint)1, res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (lhs >= rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    }
                    // R0 = 1 selects the path gated on the halfword at +46.
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        goto L0x027E9FD0;
                    }
                    Scheduler.Cycles += 4;
                    Scheduler.Cycles += 22;
                    goto L0x027E9FF4;
                    // After bit 5 is cleared, R1's low bit lands at bit 5 (<<31 then >>26). R0 is
                    // still 0 here, so the tail will clear bit 4.
                    L0x027E9FA8:;
                    Scheduler.Cycles += 58;
                    ctx.R3 = Loads.Word(ctx.R2);
                    ctx.R1 = (ctx.R1 << 16);
                    ctx.R3 = (ctx.R3 + 768);
                    ctx.R12 = Loads.Halfword(ctx.R3 + 58);
                    ctx.R1 = (ctx.R1 >> 16);
                    ctx.R12 = (ctx.R12 & (~32u));
                    ctx.R1 = (ctx.R1 << 31);
                    ctx.R1 = (ctx.R12 | (ctx.R1 >> 26));
                    Memory.Write16(ctx.R3 + 58, (ushort)(ctx.R1));
                    Scheduler.Cycles += 22;
                    goto L0x027E9FF4;
                    // R0 is 1 here. R1 is reused to hold the block pointer, so the R1 argument
                    // plays no part on this path.
                    L0x027E9FD0:;
                    Scheduler.Cycles += 28;
                    ctx.R1 = Loads.Word(ctx.R2);
                    ctx.R1 = (ctx.R1 + 768);
                    // Compares the halfword at +46 with 1. Any other value returns 11 in R0
                    // without touching the flag halfword.
                    ctx.R3 = Loads.Halfword(ctx.R1 + 46);
                    {
                        uint lhs = ctx.R3, rhs = (uint)1, res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (lhs >= rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    }
                    if (!ctx.Z) {
                        ctx.R0 = (uint)11;
                    }
                    if (!ctx.Z) {
                        {
                            uint jumpAddr = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                            if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027E9F80) {
                                switch (jumpAddr & (~1u)) {
                                    case 0x027E9FA8: goto L0x027E9FA8;
                                    case 0x027E9FD0: goto L0x027E9FD0;
                                    case 0x027E9FF4: goto L0x027E9FF4;
                                }
                                if (((jumpAddr & (~1u))) - 0x027E9F82 < 0xCA) {
                                    throw Recomp.JumpError("FUN_027E9F80", 0x027E9FE4, jumpAddr);
                                }
                                {
                                    uint TAIL_CALL_ADDR = ctx.R14;
                                    Recomp.IndirectJump(ctx, jumpAddr);
                                    Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027E9F80);
                                }
                            }
                            {
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                                return;
                            }
                        }
                    }
                    // With +46 equal to 1, bit 5 of the flag halfword is cleared. The tail then
                    // sets bit 4, since R0 is 1.
                    Scheduler.Cycles += 28;
                    ctx.R3 = Loads.Halfword(ctx.R1 + 58);
                    ctx.R3 = (ctx.R3 & (~32u));
                    Memory.Write16(ctx.R1 + 58, (ushort)(ctx.R3));
                    L0x027E9FF4:;
                    // The do/while(false) lets the return path leave with break. Jumps to this
                    // routine's labels re-enter those labels instead.
                    do {
                        Scheduler.Cycles += 138;
                        ctx.R1 = Loads.Word(ctx.R2);
                        ctx.R0 = (ctx.R0 << 16);
                        ctx.R1 = (ctx.R1 + 768);
                        ctx.R3 = Loads.Halfword(ctx.R1 + 58);
                        ctx.R0 = (ctx.R0 >> 16);
                        ctx.R3 = (ctx.R3 & (~16u));
                        ctx.R0 = (ctx.R0 << 31);
                        // R0's low bit goes to bit 4 (value 16); for example, 0x0020 with R0 = 1
                        // becomes 0x0030.
                        ctx.R0 = (ctx.R3 | (ctx.R0 >> 27));
                        Memory.Write16(ctx.R1 + 58, (ushort)(ctx.R0));
                        ctx.R0 = Loads.Word(ctx.R2);
                        ctx.R1 = 0x04808290;
                        ctx.R0 = (ctx.R0 + 768);
                        ctx.R3 = Loads.Halfword(ctx.R0 + 58);
                        ctx.R0 = 0;
                        // Uses the same bit 3 XOR bit 5 derivation as FUN_027E9F18, and writes the
                        // result to 0x04808290.
                        ctx.R2 = (ctx.R3 << 28);
                        ctx.R3 = (ctx.R3 << 26);
                        ctx.R2 = (ctx.R2 >> 31);
                        ctx.R2 = (ctx.R2 ^ (ctx.R3 >> 31));
                        Memory.Write16(ctx.R1, (ushort)(ctx.R2));
                        {
                            uint jumpAddr = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                            // A target equal to the entry return address breaks out to the normal
                            // return sequence.
                            if (((jumpAddr & (~1u))) == TAIL_RETURN_0x027E9F80) break;
                            switch (jumpAddr & (~1u)) {
                                case 0x027E9FA8: goto L0x027E9FA8;
                                case 0x027E9FD0: goto L0x027E9FD0;
                                case 0x027E9FF4: goto L0x027E9FF4;
                            }
                            if (((jumpAddr & (~1u))) - 0x027E9F82 < 0xCA) {
                                throw Recomp.JumpError("FUN_027E9F80", 0x027EA040, jumpAddr);
                            }
                            {
                                uint TAIL_CALL_ADDR = ctx.R14;
                                Recomp.IndirectJump(ctx, jumpAddr);
                                Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027E9F80);
                            }
                        }
                    } while (false);
                    {
                        ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                        return;
                    }
                }
            }

            /// <summary>
            /// Same shape as FUN_027E9F18 but for bit 6. R0 above 1 returns 5; otherwise R0's low
            /// bit replaces bit 6 (value 64) of the flag halfword at +58 and 0 is returned. Nothing
            /// is written to 0x04808290.
            /// </summary>
            public static void FUN_027EA04C(RecompContext ctx) {
                Recomp.NoteEntry(0x027EA04C);
                uint TAIL_RETURN_0x027EA04C = ctx.R14 & (~1u);
                unchecked {
                    Scheduler.Cycles += 12;
                    Recomp.NoteBlock(ctx, 0x027EA04C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EA04C);
                    {
                        uint lhs = ctx.R0, rhs = (uint)1, res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (lhs >= rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    }
                    if (ctx.C && !ctx.Z) {
                        ctx.R0 = (uint)5;
                    }
                    if (ctx.C && !ctx.Z) {
                        {
                            uint jumpAddr = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                            if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027EA04C) {
                                // Targets from 0x027EA04E to 0x027EA08B fall inside this routine,
                                // which has no labels, so they raise a jump error.
                                if (((jumpAddr & (~1u))) - 0x027EA04E < 0x3E) {
                                    throw Recomp.JumpError("FUN_027EA04C", 0x027EA054, jumpAddr);
                                }
                                {
                                    uint TAIL_CALL_ADDR = ctx.R14;
                                    Recomp.IndirectJump(ctx, jumpAddr);
                                    Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027EA04C);
                                }
                            }
                            {
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                                return;
                            }
                        }
                    }
                    Scheduler.Cycles += 88;
                    ctx.R1 = 0x0380FFF4;
                    ctx.R0 = (ctx.R0 << 16);
                    ctx.R2 = Loads.Word(ctx.R1);
                    ctx.R1 = (ctx.R0 >> 16);
                    ctx.R0 = (ctx.R2 + 768);
                    ctx.R2 = Loads.Halfword(ctx.R0 + 58);
                    ctx.R1 = (ctx.R1 << 31);
                    ctx.R2 = (ctx.R2 & (~64u));
                    // >>25 moves the argument bit from bit 31 down to bit 6; halfword 0x0008 with
                    // R0 = 1 becomes 0x0048.
                    ctx.R1 = (ctx.R2 | (ctx.R1 >> 25));
                    Memory.Write16(ctx.R0 + 58, (ushort)(ctx.R1));
                    ctx.R0 = 0;
                    {
                        uint jumpAddr = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                        if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027EA04C) {
                            if (((jumpAddr & (~1u))) - 0x027EA04E < 0x3E) {
                                throw Recomp.JumpError("FUN_027EA04C", 0x027EA084, jumpAddr);
                            }
                            {
                                uint TAIL_CALL_ADDR = ctx.R14;
                                Recomp.IndirectJump(ctx, jumpAddr);
                                Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027EA04C);
                            }
                        }
                        {
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// After the usual check that returns 5 for R0 &gt; 1, writes R0's low bit into bit 7
            /// (value 128) of the flag halfword at +58. When R0 is exactly 1, it also copies the
            /// halfword at 0x0480802A to 0x04808028. Returns 0.
            /// </summary>
            public static void FUN_027EA08C(RecompContext ctx) {
                Recomp.NoteEntry(0x027EA08C);
                uint TAIL_RETURN_0x027EA08C = ctx.R14 & (~1u);
                unchecked {
                    Scheduler.Cycles += 12;
                    Recomp.NoteBlock(ctx, 0x027EA08C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EA08C);
                    {
                        uint lhs = ctx.R0, rhs = (uint)1, res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (lhs >= rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    }
                    if (ctx.C && !ctx.Z) {
                        ctx.R0 = (uint)5;
                    }
                    if (ctx.C && !ctx.Z) {
                        {
                            uint jumpAddr = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                            if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027EA08C) {
                                if (((jumpAddr & (~1u))) - 0x027EA08E < 0x4E) {
                                    throw Recomp.JumpError("FUN_027EA08C", 0x027EA094, jumpAddr);
                                }
                                {
                                    uint TAIL_CALL_ADDR = ctx.R14;
                                    Recomp.IndirectJump(ctx, jumpAddr);
                                    Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027EA08C);
                                }
                            }
                            {
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                                return;
                            }
                        }
                    }
                    Scheduler.Cycles += 100;
                    ctx.R2 = 0x0380FFF4;
                    // The working copies go into R1 and R2, so R0 keeps the argument. No step here
                    // alters the flags, so Z still reports R0 == 1 from the entry compare.
                    ctx.R1 = (ctx.R0 << 16);
                    ctx.R3 = Loads.Word(ctx.R2);
                    ctx.R2 = (ctx.R1 >> 16);
                    ctx.R1 = (ctx.R3 + 768);
                    ctx.R3 = Loads.Halfword(ctx.R1 + 58);
                    ctx.R2 = (ctx.R2 << 31);
                    ctx.R3 = (ctx.R3 & (~128u));
                    // >>24 places the argument bit at bit 7; 0x0000 with R0 = 1 becomes 0x0080.
                    ctx.R2 = (ctx.R3 | (ctx.R2 >> 24));
                    Memory.Write16(ctx.R1 + 58, (ushort)(ctx.R2));
                    // These three conditional steps run only for R0 = 1. R0 = 0 leaves both
                    // addresses alone.
                    if (ctx.Z) {
                        Scheduler.Cycles += 22;
                        ctx.R1 = 0x0480802A;
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += 2;
                        ctx.R0 = Loads.Halfword(ctx.R1);
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += 14;
                        // R1 - 2 is 0x04808028, so the halfword read from 0x0480802A is stored two
                        // bytes lower.
                        Memory.Write16(ctx.R1 - 2, (ushort)(ctx.R0));
                    }
                    // The success result 0 is set on both paths, overwriting the copied halfword
                    // in R0.
                    ctx.R0 = 0;
                    {
                        uint jumpAddr = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                        if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027EA08C) {
                            // Targets from 0x027EA08E to 0x027EA0DB fall inside this routine and
                            // raise a jump error.
                            if (((jumpAddr & (~1u))) - 0x027EA08E < 0x4E) {
                                throw Recomp.JumpError("FUN_027EA08C", 0x027EA0D0, jumpAddr);
                            }
                            {
                                uint TAIL_CALL_ADDR = ctx.R14;
                                Recomp.IndirectJump(ctx, jumpAddr);
                                Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027EA08C);
                            }
                        }
                        {
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Same as FUN_027EA04C but for bit 8 (value 256). R0 above 1 returns 5; otherwise R0's
            /// low bit replaces bit 8 of the flag halfword at +58 and 0 is returned.
            /// </summary>
            public static void FUN_027EA0DC(RecompContext ctx) {
                Recomp.NoteEntry(0x027EA0DC);
                uint TAIL_RETURN_0x027EA0DC = ctx.R14 & (~1u);
                unchecked {
                    Scheduler.Cycles += 12;
                    Recomp.NoteBlock(ctx, 0x027EA0DC);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EA0DC);
                    {
                        uint lhs = ctx.R0, rhs = (uint)1, res = lhs - rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = (lhs >= rhs);
                        ctx.V = (int)((lhs ^ rhs) & (lhs ^ res)) < 0;
                    }
                    if (ctx.C && !ctx.Z) {
                        ctx.R0 = (uint)5;
                    }
                    if (ctx.C && !ctx.Z) {
                        {
                            uint jumpAddr = ctx.R14;
                            Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                            if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027EA0DC) {
                                if (((jumpAddr & (~1u))) - 0x027EA0DE < 0x3E) {
                                    throw Recomp.JumpError("FUN_027EA0DC", 0x027EA0E4, jumpAddr);
                                }
                                {
                                    uint TAIL_CALL_ADDR = ctx.R14;
                                    Recomp.IndirectJump(ctx, jumpAddr);
                                    Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027EA0DC);
                                }
                            }
                            {
                                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                                return;
                            }
                        }
                    }
                    Scheduler.Cycles += 88;
                    ctx.R1 = 0x0380FFF4;
                    ctx.R0 = (ctx.R0 << 16);
                    ctx.R2 = Loads.Word(ctx.R1);
                    ctx.R1 = (ctx.R0 >> 16);
                    ctx.R0 = (ctx.R2 + 768);
                    ctx.R2 = Loads.Halfword(ctx.R0 + 58);
                    ctx.R1 = (ctx.R1 << 31);
                    ctx.R2 = (ctx.R2 & (~256u));
                    // >>23 lands the argument bit at bit 8; 0x0100 with R0 = 0 becomes 0x0000.
                    ctx.R1 = (ctx.R2 | (ctx.R1 >> 23));
                    Memory.Write16(ctx.R0 + 58, (ushort)(ctx.R1));
                    ctx.R0 = 0;
                    {
                        uint jumpAddr = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                        if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027EA0DC) {
                            if (((jumpAddr & (~1u))) - 0x027EA0DE < 0x3E) {
                                throw Recomp.JumpError("FUN_027EA0DC", 0x027EA114, jumpAddr);
                            }
                            {
                                uint TAIL_CALL_ADDR = ctx.R14;
                                Recomp.IndirectJump(ctx, jumpAddr);
                                Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027EA0DC);
                            }
                        }
                        {
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                            return;
                        }
                    }
                }
            }

            /// <summary>
            /// Takes a pointer in R0 and passes it as R1 to FUN_027EAC68 twice. The first call gets
            /// R0 = 936 plus a word reached through a fixed address; the second gets R0 = the word
            /// read from 41853308. Bit 0 of the halfword at the pointer then chooses how the
            /// halfword at +176 from R4 is updated: set means AND with a mask word, clear means OR
            /// in bit 10. Returns 0 with R3, R4, R5 and R14 restored.
            /// </summary>
            public static void FUN_027EA11C(RecompContext ctx) {
                Recomp.NoteEntry(0x027EA11C);
                uint TAIL_RETURN_0x027EA11C = ctx.R14 & (~1u);
                unchecked {
                    // A pending resume at one of the two call return labels re-enters just after
                    // that call, without repeating the prologue.
                    if (Recomp.HasPendingResume) {
                        if (Recomp.TakePendingResume(0x027EA138)) goto L0x027EA138;
                        if (Recomp.TakePendingResume(0x027EA148)) goto L0x027EA148;
                    }
                    Scheduler.Cycles += 46;
                    Recomp.NoteBlock(ctx, 0x027EA11C);
                    if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x027EA11C);
                    {
                        // Emulates a full-descending push of R3, R4, R5 and R14. The four words
                        // are stored upward from SP - 16, so R14 ends up at the highest address.
                        uint ADDR = ctx.R13 - 16;
                        Memory.Write32(ADDR, ctx.R3);
                        Memory.Write32(ADDR + 4, ctx.R4);
                        Memory.Write32(ADDR + 8, ctx.R5);
                        Memory.Write32(ADDR + 12, ctx.R14);
                        // The amount CPUTiming.SequentialSaving returns for the four consecutive
                        // words is taken off the cycle count.
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ADDR, 4);
                    }
                    // SP moves only after all four stores, matching the addresses used above. The
                    // epilogue undoes exactly these 16 bytes.
                    ctx.R13 -= 16u;
                    // The word at 41853304 is itself used as an address, so the first call's R0 is
                    // two loads deep. It is the word at that address, then the word that one
                    // points to, plus 936.
                    ctx.R1 = Loads.Word(41853304);
                    // R5 keeps the incoming pointer across both calls and for the bit test
                    // afterwards.
                    ctx.R5 = ctx.R0;
                    ctx.R0 = Loads.Word(ctx.R1);
                    ctx.R1 = ctx.R5;
                    ctx.R0 = (ctx.R0 + 936);
                    Scheduler.Cycles += 22;
                    // R14 is set to the return label before the call, and the call is wrapped in
                    // Push/PopActiveCall. If an unwind is under way and this frame cannot resume
                    // at L0x027EA138, the routine returns at once.
                    ctx.R14 = 0x027EA138;
                    Recomp.PushActiveCall(0x027EA138);
                    Funcs.FUN_027EAC68(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA138)) return;
                    L0x027EA138:;
                    Scheduler.Cycles += 18;
                    // R4 takes the word at 41853308. The code after the second call uses R4 as the
                    // base for offset +176.
                    ctx.R4 = Loads.Word(41853308);
                    ctx.R1 = ctx.R5;
                    ctx.R0 = ctx.R4;
                    Scheduler.Cycles += 22;
                    ctx.R14 = 0x027EA148;
                    Recomp.PushActiveCall(0x027EA148);
                    Funcs.FUN_027EAC68(ctx);
                    Recomp.PopActiveCall();
                    if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x027EA148)) return;
                    L0x027EA148:;
                    Scheduler.Cycles += 52;
                    // TST of bit 0 in the halfword R5 points to, so Z set means bit 0 is clear.
                    // Only N and Z are updated, and each conditional step below reads this Z.
                    ctx.R0 = Loads.Halfword(ctx.R5);
                    {
                        uint lhs = ctx.R0, rhs = (uint)1, res = lhs & rhs;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                    }
                    // When bit 0 is set, the halfword at R4 + 176 is ANDed with the word at
                    // 41853312. Only the low 16 bits of the result are stored back.
                    if (!ctx.Z) {
                        Scheduler.Cycles += 2;
                        ctx.R1 = Loads.Halfword(ctx.R4 + 176);
                    }
                    if (!ctx.Z) {
                        Scheduler.Cycles += 2;
                        ctx.R0 = Loads.Word(41853312);
                    }
                    if (!ctx.Z) {
                        ctx.R0 = (ctx.R1 & ctx.R0);
                    }
                    if (!ctx.Z) {
                        Scheduler.Cycles += 14;
                        Memory.Write16(ctx.R4 + 176, (ushort)(ctx.R0));
                    }
                    // When bit 0 is clear, bit 10 (1024) is ORed into the same halfword; for
                    // example, 0x0003 becomes 0x0403.
                    if (ctx.Z) {
                        Scheduler.Cycles += 2;
                        ctx.R0 = Loads.Halfword(ctx.R4 + 176);
                    }
                    if (ctx.Z) {
                        ctx.R0 = (ctx.R0 | 1024u);
                    }
                    if (ctx.Z) {
                        Scheduler.Cycles += 14;
                        Memory.Write16(ctx.R4 + 176, (ushort)(ctx.R0));
                    }
                    // The result 0 is returned on both branches.
                    ctx.R0 = 0;
                    {
                        // Pops the four words in push order, restoring the caller's R3, R4 and R5
                        // and reloading R14 as the return target. It then releases the 16 bytes.
                        uint ADDR = ctx.R13;
                        ctx.R3 = Memory.Read32(ADDR + 0);
                        ctx.R4 = Memory.Read32(ADDR + 4);
                        ctx.R5 = Memory.Read32(ADDR + 8);
                        ctx.R14 = Memory.Read32(ADDR + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(ADDR, 4);
                        ctx.R13 = ADDR + 16;
                    }
                    {
                        // The popped R14 is the return target. Targets from 0x027EA11E to
                        // 0x027EA177 fall inside this routine and raise a jump error.
                        uint jumpAddr = ctx.R14;
                        Scheduler.Cycles += CPUTiming.JumpCycles(jumpAddr, (jumpAddr & 1) != 0);
                        if (((jumpAddr & (~1u))) != TAIL_RETURN_0x027EA11C) {
                            if (((jumpAddr & (~1u))) - 0x027EA11E < 0x5A) {
                                throw Recomp.JumpError("FUN_027EA11C", 0x027EA174, jumpAddr);
                            }
                            {
                                uint TAIL_CALL_ADDR = ctx.R14;
                                Recomp.IndirectJump(ctx, jumpAddr);
                                Recomp.TailJump(ctx, TAIL_CALL_ADDR, TAIL_RETURN_0x027EA11C);
                            }
                        }
                        {
                            ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (ctx.R14 & (1u << 0)) << 5, 255);
                            return;
                        }
                    }
                }
            }
        }
    }
}
