/*
 * Four entry points each run a fixed sequence against the register context ctx and emulated
 * Memory, adding fetch, access and jump costs to Scheduler.Cycles and calling Recomp.HandleEvents
 * on entry once Cycles reaches NextEvent. The first two pack register and stack arguments into one
 * word and store it at a fixed address. The last two fill fields of the object at R0, calling
 * FUN_02025094, FUN_020D1058 and a function read from a table, and return the object in R0. All
 * four push registers and R14 on entry and pop them on exit, then compare the popped link value
 * with the entry R14 to choose between returning and jumping elsewhere; the last two can also
 * restart just after any of their calls when the Recomp resume machinery asks.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020D1148(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D1148);
            // The entry return address with bit 0 cleared; the epilogue compares the popped link
            // value against it to tell a plain return from a redirected one.
            var savedReturn = ctx.R14 & 0xFFFFFFFEu;
            // The fixed 1 plus the fetch costs of the two instruction spans this body covers are
            // charged before any work, so the event check below sees the cost of the whole block.
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34410816, 12, true) + CPUTiming.FetchCycles(34410848, 4, true);
            Recomp.NoteBlock(ctx, 0x020D1148);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D1148);
            }
            // Pushes R3, R4, R5 and R14 in ascending address order; SequentialSaving then refunds
            // the discount for four back-to-back stores.
            var spOld = ctx.R13;
            var newSp    = spOld - 16;

            Memory.Write32(newSp + 0, ctx.R3);
            Memory.Write32(newSp + 4, ctx.R4);
            Memory.Write32(newSp + 8, ctx.R5);
            Memory.Write32(newSp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp, 4, true);
            ctx.R13 = spOld - 16;
            // With 16 bytes pushed, the caller's first stack argument now sits at R13+16 and the
            // second at R13+20.
            ctx.R4 = Loads.Word(ctx.R13 + 16);
            // Builds R0 | R1<<4 | R2<<6 | arg2 | R3<<24 | arg1<<16 with no masking, so a value
            // wider than its slot ORs into the neighbouring bits. Example: R0=1, R1=2, R2=3, R3=4,
            // arg1=5, arg2=6 gives 0x040500E7.
            ctx.R1 = ctx.R1 << 0x4;
            ctx.R5 = ctx.R4 << 0x10;
            ctx.R4 = ctx.R3 << 0x18;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R2 = ctx.R2 << 0x6;
            ctx.R3 = Loads.Word(ctx.R13 + 20);
            ctx.R0 = ctx.R0 | ctx.R2;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R4;
            {
                // A flag-setting move of R5 into R1: adding 0 can never carry or overflow, so C
                // and V both come out false.
                var dest = ctx.R5;
                var result = ctx.R1 = dest + 0u;
                ctx.C = result < dest;
                ctx.V = (int)(((dest ^ result) & ((0 ^ result))) & 0x80000000) < 0;
            }
            // R1 is ORed with R0 on this line and again on the next; OR is idempotent, so the
            // stored value equals (arg1<<16) | R0 either way, and N and Z describe that value.
            ctx.N = ((int)(ctx.R1 |= ctx.R0) < 0);
            ctx.Z = (ctx.R1 |= ctx.R0)==0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34410856);
            // The packed word is written to address 67110052; the sibling function writes to the
            // word 4 bytes above it.
            ctx.R0 = 67110052;
            Memory.Write32(ctx.R0, ctx.R1);
            var sp0089 = ctx.R13;
            var newSp0088    = sp0089;

            // Pops the saved registers from the same slots the prologue used; the fourth slot
            // holds the saved R14, which decides where control goes.
            ctx.R3 = Memory.Read32(newSp0088 + 0);
            ctx.R4 = Memory.Read32(newSp0088 + 4);
            ctx.R5 = Memory.Read32(newSp0088 + 8);
            var tmp0087 = Memory.Read32(newSp0088 + 12);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp0088, 4, false);
            ctx.R13 = sp0089 + 16;
            var bo14 = tmp0087;

            // Bit 0 of the popped value is passed along as its instruction-set flag for the jump
            // cost.
            Scheduler.Cycles += CPUTiming.JumpCycles(bo14, (bo14 & 1) != 0);
            // Equal to the entry return address means a plain return; anything else means the
            // stack was altered and control must go elsewhere.
            if ((bo14 & ~1u) != (savedReturn & ~1u))
            {
                // Unsigned subtraction makes this one range test: values below 34410826 wrap to
                // huge numbers and fail, so only targets in [34410826, 34410860), inside this
                // function's own body, raise JumpError.
                if ((bo14 & ~1u) - 34410826u < 34)
                {
                    throw Recomp.JumpError("FUN_020D1148", 34410854, bo14);
                }

                var savedReturn0090 = ctx.R14;
                // The target is reached through IndirectJump, then TailJump continues with the R14
                // captured just before and the original return address.
                Recomp.IndirectJump(ctx, bo14);
                Recomp.TailJump(ctx, savedReturn0090, savedReturn);
            }
            // Copies bit 0 of R14 into CPSR bit 5, so the return lands in the instruction set its
            // link value selects.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Same prologue, packing and epilogue shape as FUN_020D1148, with six registers saved and
        /// four stack arguments used.
        /// </summary>
        public static void FUN_020D116C(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D116C);
            var savedReturn = ctx.R14 & 0xFFFFFFFEu;
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34410848, 10, true) + CPUTiming.FetchCycles(34410880, 16, true) + CPUTiming.FetchCycles(34410912, 1, true);
            Recomp.NoteBlock(ctx, 0x020D116C);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D116C);
            }
            var spOld = ctx.R13;
            var newSp    = spOld - 24;

            Memory.Write32(newSp + 0, ctx.R3);
            Memory.Write32(newSp + 4, ctx.R4);
            Memory.Write32(newSp + 8, ctx.R5);
            Memory.Write32(newSp + 12, ctx.R6);
            Memory.Write32(newSp + 16, ctx.R7);
            Memory.Write32(newSp + 20, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp, 6, true);
            ctx.R13 = spOld - 24;
            // Stack arguments sit at R13+24, +28, +32 and +36 once 24 bytes are pushed. The result
            // is R1<<30 | R0<<26 | R2<<20 | R3<<23 | arg1<<16 | arg2<<18 | arg3<<29 | arg4>>3.
            ctx.R4 = ctx.R0;
            ctx.R0 = ctx.R1;
            ctx.R1 = Loads.Word(ctx.R13 + 32);
            ctx.R7 = Loads.Word(ctx.R13 + 36);
            ctx.R5 = ctx.R1 << 0x1D;
            ctx.R6 = ctx.R2;
            ctx.R1 = Loads.Word(ctx.R13 + 28);
            // The fourth stack argument is the only one shifted right, so its low three bits are
            // dropped; for example 0x80 contributes 0x10.
            ctx.R7 = ctx.R7 >> 0x3;
            ctx.R4 = ctx.R4 << 0x1A;
            ctx.R2 = ctx.R1 << 0x12;
            ctx.R1 = Loads.Word(ctx.R13 + 24);
            ctx.R0 = ctx.R0 << 0x1E;
            ctx.R4 = ctx.R4 | ctx.R7;
            ctx.R6 = ctx.R6 << 0x14;
            ctx.R0 = ctx.R0 | ctx.R4;
            ctx.R3 = ctx.R3 << 0x17;
            ctx.R0 = ctx.R0 | ctx.R6;
            ctx.R1 = ctx.R1 << 0x10;
            ctx.R0 = ctx.R0 | ctx.R3;
            ctx.R0 = ctx.R0 | ctx.R1;
            ctx.R0 = ctx.R0 | ctx.R2;
            {
                // A flag-setting move of the arg3<<29 part into R1; C and V end up false since 0
                // is added.
                var dest = ctx.R5;
                var result = ctx.R1 = dest + 0u;
                ctx.C = result < dest;
                ctx.V = (int)(((dest ^ result) & ((0 ^ result))) & 0x80000000) < 0;
            }
            ctx.N = ((int)(ctx.R1 |= ctx.R0) < 0);
            ctx.Z = (ctx.R1 |= ctx.R0)==0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34410916);
            // The word is stored at 67110056, 4 bytes above FUN_020D1148's destination.
            ctx.R0 = 67110056;
            Memory.Write32(ctx.R0, ctx.R1);
            var sp00f4 = ctx.R13;
            var newSp00f3    = sp00f4;

            ctx.R3 = Memory.Read32(newSp00f3 + 0);
            ctx.R4 = Memory.Read32(newSp00f3 + 4);
            ctx.R5 = Memory.Read32(newSp00f3 + 8);
            ctx.R6 = Memory.Read32(newSp00f3 + 12);
            ctx.R7 = Memory.Read32(newSp00f3 + 16);
            var tmp00f2 = Memory.Read32(newSp00f3 + 20);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp00f3, 6, false);
            ctx.R13 = sp00f4 + 24;
            var bo14 = tmp00f2;

            Scheduler.Cycles += CPUTiming.JumpCycles(bo14, (bo14 & 1) != 0);
            if ((bo14 & ~1u) != (savedReturn & ~1u))
            {
                // Covers [34410862, 34410920), this function's body after its entry, using the
                // same wrap-around range test.
                if ((bo14 & ~1u) - 34410862u < 58)
                {
                    throw Recomp.JumpError("FUN_020D116C", 34410912, bo14);
                }

                var savedReturn00f5 = ctx.R14;
                Recomp.IndirectJump(ctx, bo14);
                Recomp.TailJump(ctx, savedReturn00f5, savedReturn);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (ctx.R14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Initialises the object whose address comes in R0 from the source record at R1, and
        /// returns that object address in R0.
        /// </summary>
        public static void FUN_020D11A8(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D11A8);
            var savedReturn = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, the matching label skips the prologue and earlier calls.
            // Each address is the R14 value set before a call, minus its set bit 0.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D11B2))
                {
                    goto resume0;
                }

                if (Recomp.TakePendingResume(0x020D11C4))
                {
                    goto resume1;
                }

                if (Recomp.TakePendingResume(0x020D11E8))
                {
                    goto resume2;
                }

            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34410912, 5, true);
            Recomp.NoteBlock(ctx, 0x020D11A8);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D11A8);
            }
            var spOld = ctx.R13;
            var newSp    = spOld - 16;

            Memory.Write32(newSp + 0, ctx.R4);
            Memory.Write32(newSp + 4, ctx.R5);
            Memory.Write32(newSp + 8, ctx.R6);
            Memory.Write32(newSp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp, 4, true);
            ctx.R13 = spOld - 16;
            // R5 keeps the object and R4 the source pointer across the calls; the flags set from
            // R4 are replaced before any test reads them.
            ctx.R5 = ctx.R0;
            var sp0079 = ctx.R1;
            var sp0080 = 0u;
            var tmp0078 = sp0079 + sp0080;
            ctx.N = (int)tmp0078 < 0;
            ctx.Z = tmp0078 == 0;
            ctx.C = tmp0078 < sp0079;
            ctx.V = (int)(((sp0079 ^ tmp0078) & (sp0080 ^ tmp0078)) & 0x80000000) < 0;
            ctx.R4 = tmp0078;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706132, true);
            // 34410931 is resume point 0x020D11B2 with bit 0 set; the same pairing holds for the
            // later calls.
            ctx.R14 = 34410931;
            Recomp.PushActiveCall(0x020D11B2);
            Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            // An unwind that does not stop at this point returns at once and leaves the rest of
            // the body for a later resume.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D11B2))
            {
                return;
            }
            resume0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34410912, 7, true) + CPUTiming.FetchCycles(34410944, 2, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34410992);
            // Stores the constant 34681184 as the object's first word, then calls FUN_020D1058
            // with R0 = object+24, R1 = the halfword at the source pointer, and R2 = 1.
            ctx.R0 = 34681184;
            ctx.R1 = Loads.Halfword(ctx.R4);
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            var dest0085 = ctx.R0;
            var sp0086 = 24u;
            var result0087 = ctx.R0 = dest0085 + sp0086;
            ctx.C = result0087 < dest0085;
            ctx.V = (int)(((dest0085 ^ result0087) & (sp0086 ^ result0087)) & 0x80000000) < 0;
            ctx.R0 = result0087;
            ctx.R2 = 1;
            // R6 is set to 1 with flags and survives the call, and is later written as a halfword
            // at object+104.
            ctx.N = ((int)(ctx.R6 = 1) < 0);
            ctx.Z = (ctx.R6 = 1)==0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34410584, true);
            ctx.R14 = 34410949;
            Recomp.PushActiveCall(0x020D11C4);
            Funcs.FUN_020D1058(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D11C4))
            {
                return;
            }
            resume1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34410944, 14, true) + CPUTiming.FetchCycles(34410976, 4, true);
            // Copies 12 bytes from source+0..11 to object+76..87: two words through R0 and R1,
            // then the third through R4, which now points 8 bytes past the start.
            ctx.R2 = ctx.R5;
            var sp00e1 = ctx.R4;
            var newSp00e2    = sp00e1;

            ctx.R0 = Memory.Read32(newSp00e2 + 0);
            ctx.R1 = Memory.Read32(newSp00e2 + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp00e2, 2, false);
            ctx.R4 = sp00e1 + 8;
            ctx.R2 = ctx.R2 + 76;
            var sp00e3 = ctx.R2;
            var newSp00e4    = sp00e3;

            Memory.Write32(newSp00e4 + 0, ctx.R0);
            Memory.Write32(newSp00e4 + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp00e4, 2, true);
            ctx.R2 = sp00e3 + 8;
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 3;
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 104;
            // The 1 held in R6 is written to object+104 and read back just below as the call's R2
            // argument.
            Memory.Write16(ctx.R0, (ushort)ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 24;
            ctx.R2 = ctx.R5;
            var sp0081 = ctx.R2;
            var sp0082 = 104u;
            var tmp0083 = sp0081 + sp0082;
            ctx.N = (int)tmp0083 < 0;
            ctx.Z = tmp0083 == 0;
            ctx.C = tmp0083 < sp0081;
            ctx.V = (int)(((sp0081 ^ tmp0083) & (sp0082 ^ tmp0083)) & 0x80000000) < 0;
            ctx.R2 = tmp0083;
            // The word at object+24 is a table address; the word 20 bytes into that table is
            // called with R0 = object+24, R1 = 3 and R2 = 1, through LookupFunc because the target
            // is known only at run time.
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R2);
            ctx.R3 = Loads.Word(ctx.R3 + 20);
            var br0084 = ctx.R3;
            ctx.R14 = 34410985;
            Scheduler.Cycles += CPUTiming.JumpCycles(br0084, (br0084 & 1u) != 0);
            ctx.R14 = 34410985;
            Recomp.LookupFunc(br0084)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D11E8))
            {
                return;
            }
            // The loop lets a popped link value equal to this function's own resume point 34410984
            // jump back and rerun the epilogue as though the table call had just returned.
            resume2:
            uint bo14;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34410976, 4, true);
                // The third copied source word, now at object+84, is also written to object+72,
                // and R0 is set to the object address as the return value.
                ctx.R0 = Loads.Word(ctx.R5 + 84);
                Memory.Write32(ctx.R5 + 72, ctx.R0);
                var dest00a2 = ctx.R5;
                var sp00a3 = 0u;
                var result00a4 = ctx.R0 = dest00a2 + sp00a3;
                ctx.N = (int)result00a4 < 0;
                ctx.Z = result00a4 == 0;
                ctx.C = result00a4 < dest00a2;
                ctx.V = (int)(((dest00a2 ^ result00a4) & (sp00a3 ^ result00a4)) & 0x80000000) < 0;
                ctx.R0 = result00a4;
                var spOld00e8 = ctx.R13;
                var newSp00e9    = spOld00e8;

                ctx.R4 = Memory.Read32(newSp00e9 + 0);
                ctx.R5 = Memory.Read32(newSp00e9 + 4);
                ctx.R6 = Memory.Read32(newSp00e9 + 8);
                var tmp00e7 = Memory.Read32(newSp00e9 + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp00e9, 4, false);
                ctx.R13 = spOld00e8 + 16;
                bo14 = tmp00e7;

                Scheduler.Cycles += CPUTiming.JumpCycles(bo14, (bo14 & 1) != 0);
                if ((bo14 & ~1u) != (savedReturn & ~1u))
                {
                    // A target equal to the point after the table call resumes there instead of
                    // counting as an error.
                    if ((bo14 & ~1u) == 34410984)
                    {
                        goto resume2;
                    }
                    // Any other target in [34410922, 34410996), inside this body, raises
                    // JumpError; targets outside go through IndirectJump.
                    if ((bo14 & ~1u) - 34410922u < 74)
                    {
                        throw Recomp.JumpError("FUN_020D11A8", 34410990, bo14);
                    }

                    var savedReturn00ea = ctx.R14;
                    Recomp.IndirectJump(ctx, bo14);
                    Recomp.TailJump(ctx, savedReturn00ea, savedReturn);
                }

                break;
            }
            // Bit 5 of CPSR takes bit 0 of the popped link value, the value actually returned to.
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (bo14 & 1) << 5, 0xFF);
        }

        /// <summary>
        /// Matches FUN_020D11A8 step for step: the same constant, offsets and calls, differing only
        /// in its own addresses for resume points, cycle costs and jump checks.
        /// </summary>
        public static void FUN_020D11F4(RecompContext ctx)
        {
            Recomp.NoteEntry(0x020D11F4);
            var savedReturn = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(0x020D11FE))
                {
                    goto resume0;
                }

                if (Recomp.TakePendingResume(0x020D1210))
                {
                    goto resume1;
                }

                if (Recomp.TakePendingResume(0x020D1234))
                {
                    goto resume2;
                }

            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34410976, 5, true);
            Recomp.NoteBlock(ctx, 0x020D11F4);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 0x020D11F4);
            }
            var spOld = ctx.R13;
            var newSp    = spOld - 16;

            Memory.Write32(newSp + 0, ctx.R4);
            Memory.Write32(newSp + 4, ctx.R5);
            Memory.Write32(newSp + 8, ctx.R6);
            Memory.Write32(newSp + 12, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp, 4, true);
            ctx.R13 = spOld - 16;
            ctx.R5 = ctx.R0;
            var sp00a5 = ctx.R1;
            var sp00a6 = 0u;
            var tmp00a4 = sp00a5 + sp00a6;
            ctx.N = (int)tmp00a4 < 0;
            ctx.Z = tmp00a4 == 0;
            ctx.C = tmp00a4 < sp00a5;
            ctx.V = (int)(((sp00a5 ^ tmp00a4) & (sp00a6 ^ tmp00a4)) & 0x80000000) < 0;
            ctx.R4 = tmp00a4;
            Scheduler.Cycles += CPUTiming.JumpCycles(33706132, true);
            // 34411007 is resume point 0x020D11FE with bit 0 set.
            ctx.R14 = 34411007;
            Recomp.PushActiveCall(0x020D11FE);
            Funcs.FUN_02025094(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D11FE))
            {
                return;
            }
            resume0:
            Scheduler.Cycles += CPUTiming.FetchCycles(34410976, 1, true) + CPUTiming.FetchCycles(34411008, 8, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34411068);
            // The same constant 34681184 becomes the object's first word before FUN_020D1058 is
            // called on object+24.
            ctx.R0 = 34681184;
            ctx.R1 = Loads.Halfword(ctx.R4);
            Memory.Write32(ctx.R5, ctx.R0);
            ctx.R0 = ctx.R5;
            var dest00b1 = ctx.R0;
            var sp00b2 = 24u;
            var result00b3 = ctx.R0 = dest00b1 + sp00b2;
            ctx.C = result00b3 < dest00b1;
            ctx.V = (int)(((dest00b1 ^ result00b3) & (sp00b2 ^ result00b3)) & 0x80000000) < 0;
            ctx.R0 = result00b3;
            ctx.R2 = 1;
            ctx.N = ((int)(ctx.R6 = 1) < 0);
            ctx.Z = (ctx.R6 = 1)==0;
            Scheduler.Cycles += CPUTiming.JumpCycles(34410584, true);
            ctx.R14 = 34411025;
            Recomp.PushActiveCall(0x020D1210);
            Funcs.FUN_020D1058(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D1210))
            {
                return;
            }
            resume1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34411008, 8, true) + CPUTiming.FetchCycles(34411040, 10, true);
            ctx.R2 = ctx.R5;
            // Copies source words 0 to 2 into object+76, +80 and +84 as in the sibling function.
            var sp00ab = ctx.R4;
            var newSp00ac    = sp00ab;

            ctx.R0 = Memory.Read32(newSp00ac + 0);
            ctx.R1 = Memory.Read32(newSp00ac + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp00ac, 2, false);
            ctx.R4 = sp00ab + 8;
            ctx.R2 = ctx.R2 + 76;
            var sp00ad = ctx.R2;
            var newSp00ae    = sp00ad;

            Memory.Write32(newSp00ae + 0, ctx.R0);
            Memory.Write32(newSp00ae + 4, ctx.R1);
            Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp00ae, 2, true);
            ctx.R2 = sp00ad + 8;
            ctx.R0 = Loads.Word(ctx.R4);
            ctx.R1 = 3;
            Memory.Write32(ctx.R2, ctx.R0);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 104;
            Memory.Write16(ctx.R0, (ushort)ctx.R6);
            ctx.R0 = ctx.R5;
            ctx.R0 = ctx.R0 + 24;
            ctx.R2 = ctx.R5;
            var sp00a7 = ctx.R2;
            var sp00a8 = 104u;
            var tmp00a9 = sp00a7 + sp00a8;
            ctx.N = (int)tmp00a9 < 0;
            ctx.Z = tmp00a9 == 0;
            ctx.C = tmp00a9 < sp00a7;
            ctx.V = (int)(((sp00a7 ^ tmp00a9) & (sp00a8 ^ tmp00a9)) & 0x80000000) < 0;
            ctx.R2 = tmp00a9;
            // Calls the entry at offset 20 of the table whose address is at object+24, passing R1
            // = 3 and R2 = the halfword 1 at object+104.
            ctx.R3 = Loads.Word(ctx.R0);
            ctx.R2 = Loads.Halfword(ctx.R2);
            ctx.R3 = Loads.Word(ctx.R3 + 20);
            var br00aa = ctx.R3;
            ctx.R14 = 34411061;
            Scheduler.Cycles += CPUTiming.JumpCycles(br00aa, (br00aa & 1u) != 0);
            ctx.R14 = 34411061;
            Recomp.LookupFunc(br00aa)(ctx);
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020D1234))
            {
                return;
            }
            resume2:
            uint bo14;
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34411040, 4, true);
                // Mirrors object+84 into object+72 and returns the object address in R0.
                ctx.R0 = Loads.Word(ctx.R5 + 84);
                Memory.Write32(ctx.R5 + 72, ctx.R0);
                var dest00c6 = ctx.R5;
                var sp00c7 = 0u;
                var result00c8 = ctx.R0 = dest00c6 + sp00c7;
                ctx.N = (int)result00c8 < 0;
                ctx.Z = result00c8 == 0;
                ctx.C = result00c8 < dest00c6;
                ctx.V = (int)(((dest00c6 ^ result00c8) & (sp00c7 ^ result00c8)) & 0x80000000) < 0;
                ctx.R0 = result00c8;
                var spOld00ec = ctx.R13;
                var newSp00ed    = spOld00ec;

                ctx.R4 = Memory.Read32(newSp00ed + 0);
                ctx.R5 = Memory.Read32(newSp00ed + 4);
                ctx.R6 = Memory.Read32(newSp00ed + 8);
                var tmp00eb = Memory.Read32(newSp00ed + 12);
                Scheduler.Cycles -= CPUTiming.SequentialSaving((uint)newSp00ed, 4, false);
                ctx.R13 = spOld00ec + 16;
                bo14 = tmp00eb;

                Scheduler.Cycles += CPUTiming.JumpCycles(bo14, (bo14 & 1) != 0);
                if ((bo14 & ~1u) != (savedReturn & ~1u))
                {
                    // 34411060 is this function's point after the table call, so it restarts the
                    // epilogue; other targets in [34410998, 34411072) raise JumpError.
                    if ((bo14 & ~1u) == 34411060)
                    {
                        goto resume2;
                    }
                    if ((bo14 & ~1u) - 34410998u < 74)
                    {
                        throw Recomp.JumpError("FUN_020D11F4", 34411066, bo14);
                    }

                    var savedReturn00ee = ctx.R14;
                    Recomp.IndirectJump(ctx, bo14);
                    Recomp.TailJump(ctx, savedReturn00ee, savedReturn);
                }

                break;
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20u | (bo14 & 1) << 5, 0xFF);
        }

    }
}
