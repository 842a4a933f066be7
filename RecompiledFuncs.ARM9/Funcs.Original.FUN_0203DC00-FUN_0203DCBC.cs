/*
 * Thumb-mode routines over a shared register context: FUN_0203DC00 and FUN_0203DC78 take a slot
 * index from FUN_0203DB64, fill the 20-byte record at that index in the table whose pointer is
 * stored at 0x021324D0+32, and may store an extra word in the array at 0x0219F890; FUN_0203DC3C
 * copies one record, and FUN_0203DCBC counts records that pass a test. Cycles accrue in
 * Scheduler.Cycles, with Recomp.HandleEvents run once NextEvent is reached. After each call, an
 * unwind returns early unless that call is the resume point, and a pending resume re-enters just
 * past it.
 */
using global::System.Runtime.CompilerServices;
using global::System.Runtime.InteropServices;
using global::NTRModern.ARM9;
using global::LibRecomp;
using global::LibRecomp.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static unsafe partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Takes a 20-byte record passed by value in R0–R3 plus the caller's first stack word,
            /// and an extra word in the caller's second stack word. It asks FUN_0203DB64 for an
            /// index with R0–R3 unchanged and copies the record into table slot index*20. It stores
            /// the extra word at 0x0219F890 + index*4 only when that word is nonzero and the index
            /// is below 12. A negative index skips both writes.
            /// </summary>
            public static void FUN_0203DC00(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203DC00);
                // Caller's return address with the Thumb bit cleared; an exit whose popped address
                // equals this is a plain return to the C# caller, and any other address goes
                // through the indirect-jump path.
                uint tail = ctx.R14 & ~1U;
                // Re-entry after an unwind: if a resume is pending for one of these three labels,
                // control jumps straight there, skipping the prologue and any calls before that
                // point.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203DC08)) goto lab_0203dc08;
                    if (Recomp.TakePendingResume(0x0203DC1C)) goto lab_0203dc1c;
                    if (Recomp.TakePendingResume(0x0203DC2C)) goto lab_0203dc2c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC00u, 4, true);
                Recomp.NoteBlock(ctx, 0x0203DC00);
                // Event handling is only checked here at entry; the fetch charges added later in
                // the body do not trigger it.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DC00);
                {
                    // Saves R0–R3 below SP as one 16-byte block with R0 lowest, like a Thumb PUSH,
                    // so the by-value record sits contiguously with the caller's stack words just
                    // above it.
                    uint r1 = ctx.R13;
                    uint r2 = r1 - 16;
                    Memory.Write32(r2, ctx.R0);
                    Memory.Write32(r2 + 4, ctx.R1);
                    Memory.Write32(r2 + 8, ctx.R2);
                    Memory.Write32(r2 + 12, ctx.R3);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, true);
                    ctx.R13 = r1 - 16;
                }
                {
                    // Second push of R4 and the return address gives the frame SP+0 = R4, SP+4 =
                    // LR, SP+8..SP+23 = R0..R3, with SP+24 onward being the caller's stack.
                    uint r1 = ctx.R13;
                    uint r2 = r1 - 8;
                    Memory.Write32(r2, ctx.R4);
                    Memory.Write32(r2 + 4, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 2, true);
                    ctx.R13 = r1 - 8;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DB64, true);
                // Bit 0 set in the return address marks the continuation as Thumb code;
                // PushActiveCall and PopActiveCall bracket the call with the same address the
                // resume check uses.
                ctx.R14 = 0x0203DC09;
                Recomp.PushActiveCall(0x0203DC08);
                Funcs.FUN_0203DB64(ctx);
                Recomp.PopActiveCall();
                // If FUN_0203DB64 ends in an unwind aimed elsewhere, this frame returns at once
                // without running its epilogue; when TryResumeAt reports true, execution continues
                // with the code after the call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DC08)) return;
                lab_0203dc08:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC00u, 2, true);
                {
                    // Adding zero copies R0 while setting flags: N gives the sign of the returned
                    // index, and C and V always come out false.
                    uint a = ctx.R0;
                    uint b = 0U;
                    uint res = a + b;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < a;
                    ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                    ctx.R0 = res;
                }
                ctx.R4 = ctx.R0;
                // A negative result, e.g. 0xFFFFFFFF, skips both writes and goes straight to the
                // epilogue.
                if (ctx.N)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DC2C, true);
                    goto lab_0203dc2c;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC00u, 8, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DC34);
                // Destination is the table pointer read from 0x021324D0+32 plus index*20; index 3
                // gives base+60. The multiply wraps unchecked like a 32-bit MUL.
                ctx.R0 = 0x021324D0;
                ctx.R1 = Loads.Word(ctx.R0 + 32);
                ctx.R0 = 20;
                ctx.R0 = unchecked(ctx.R4 * ctx.R0);
                {
                    // Flags set by this add are not consulted before the next compare overwrites
                    // them.
                    uint a = ctx.R1;
                    uint b = ctx.R0;
                    uint res = a + b;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < a;
                    ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                    ctx.R0 = res;
                }
                // The source is the saved R0–R3 block at SP+8, whose 20 bytes end with the
                // caller's first stack word at SP+24.
                ctx.R1 = ctx.R13 + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DC3C, true);
                ctx.R14 = 0x0203DC1D;
                Recomp.PushActiveCall(0x0203DC1C);
                Funcs.FUN_0203DC3C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DC1C)) return;
                lab_0203dc1c:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC00u, 2, true) + CPUTiming.FetchCycles(0x0203DC20u, 1, true);
                // SP+28 is the caller's second stack word (entry SP+4), read after the copy; a
                // value of zero skips the extra store.
                ctx.R2 = Loads.Word(ctx.R13 + 28);
                {
                    uint a = ctx.R2;
                    uint b = 0U;
                    uint res = a - b;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
                }
                // Both conditional skips only charge the branch cost and then fall into the
                // epilogue label.
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DC2C, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC20u, 2, true);
                    {
                        // Signed compare of the index with 12: N == V means index >= 12, so only
                        // indexes 0..11 reach the store, negatives having already left above.
                        uint a = ctx.R4;
                        uint b = 12U;
                        uint res = a - b;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = a >= b;
                        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
                    }
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DC2C, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC20u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DC38);
                        ctx.R0 = 0x0219F890;
                        // LSL #2 turns the index into a word offset and sets C from bit 30, the
                        // last bit shifted out; index 11 gives offset 44, so the word lands at
                        // 0x0219F890+44.
                        uint off = ctx.R4 << 2;
                        ctx.N = (int)off < 0;
                        ctx.Z = off == 0;
                        ctx.C = ((ctx.R4 >> 30) & 1U) != 0;
                        ctx.R1 = off;
                        Memory.Write32(ctx.R0 + ctx.R1, ctx.R2);
                    }
                }
                // Epilogue: pops R4, then the saved return address into R3, then drops the 16-byte
                // R0–R3 save area so SP is back at its entry value.
                lab_0203dc2c:;
                uint branchDest;
                for (;;)
                {
                    // The loop repeats only when the popped address is this epilogue's own start;
                    // any other outcome leaves after one pass.
                    Scheduler.Cycles += 2 + CPUTiming.FetchCycles(0x0203DC20u, 4, true);
                    {
                        uint r1 = ctx.R13;
                        uint r2 = r1;
                        ctx.R4 = Memory.Read32(r2);
                        ctx.R13 = r1 + 4;
                    }
                    {
                        uint r1 = ctx.R13;
                        uint r2 = r1;
                        ctx.R3 = Memory.Read32(r2);
                        ctx.R13 = r1 + 4;
                    }
                    ctx.R13 = ctx.R13 + 16;
                    branchDest = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(branchDest, (branchDest & 1U) != 0);
                    // When the popped address is not the caller's, an address inside this routine
                    // that is not a known label raises a jump error, and an outside one is
                    // dispatched with the current R14 and the expected return address.
                    if ((branchDest & ~1U) != tail)
                    {
                        switch (branchDest & ~1U)
                        {
                            case 0x0203DC2C: continue;
                            default:
                            if ((branchDest & ~1U) >= 0x0203DC02 && (branchDest & ~1U) < 0x0203DC3C)
                            {
                                throw Recomp.JumpError("FUN_0203DC00", 0x0203DC32, branchDest);
                            }
                            break;
                        }
                        uint popTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, branchDest);
                        Recomp.TailJump(ctx, popTarget, tail);
                    }
                    break;
                }
                // CPSR bit 5 is the Thumb flag; it is set from bit 0 of the address actually
                // branched to, so an even target leaves the CPU in ARM state.
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((branchDest & 1U) << 5), 0xFF);
            }
            /// <summary>
            /// Copies a 20-byte record from R1 to R0 field by field and leaves R0 unchanged; byte
            /// 17 of the destination is never written. It uses no stack and makes no calls, so it
            /// has no resume points. On return, R2 holds the source byte at 16 and R1 the source
            /// halfword at 18.
            /// </summary>
            public static void FUN_0203DC3C(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203DC3C);
                uint tail = ctx.R14 & ~1U;
                // All 29 fetches are charged up front because the body runs straight through with
                // no branches before the return.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC20u, 2, true) + CPUTiming.FetchCycles(0x0203DC40u, 16, true) + CPUTiming.FetchCycles(0x0203DC60u, 11, true);
                Recomp.NoteBlock(ctx, 0x0203DC3C);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DC3C);
                // Offsets 0, 10, 12, 14 and 18 move as halfwords, and 2 through 9 and 16 move as
                // single bytes.
                ctx.R2 = Loads.Halfword(ctx.R1);
                Memory.Write16(ctx.R0, (ushort)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 2);
                Memory.Write8(ctx.R0 + 2, (byte)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 3);
                Memory.Write8(ctx.R0 + 3, (byte)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 4);
                Memory.Write8(ctx.R0 + 4, (byte)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 5);
                Memory.Write8(ctx.R0 + 5, (byte)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 6);
                Memory.Write8(ctx.R0 + 6, (byte)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 7);
                Memory.Write8(ctx.R0 + 7, (byte)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 8);
                Memory.Write8(ctx.R0 + 8, (byte)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 9);
                Memory.Write8(ctx.R0 + 9, (byte)ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R1 + 10);
                Memory.Write16(ctx.R0 + 10, (ushort)ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R1 + 12);
                Memory.Write16(ctx.R0 + 12, (ushort)ctx.R2);
                ctx.R2 = Loads.Halfword(ctx.R1 + 14);
                Memory.Write16(ctx.R0 + 14, (ushort)ctx.R2);
                ctx.R2 = Memory.Read8(ctx.R1 + 16);
                // Byte 16 is read first because this load overwrites R1, the source pointer, with
                // the halfword at 18.
                ctx.R1 = Loads.Halfword(ctx.R1 + 18);
                Memory.Write8(ctx.R0 + 16, (byte)ctx.R2);
                Memory.Write16(ctx.R0 + 18, (ushort)ctx.R1);
                uint branchDest = ctx.R14;
                Scheduler.Cycles += CPUTiming.JumpCycles(branchDest, (branchDest & 1U) != 0);
                if ((branchDest & ~1U) != tail)
                {
                    // No label exists inside this routine, so any address from its second halfword
                    // to its end is treated as a jump error.
                    if ((branchDest & ~1U) >= 0x0203DC3E && (branchDest & ~1U) < 0x0203DC76)
                    {
                        throw Recomp.JumpError("FUN_0203DC3C", 0x0203DC74, branchDest);
                    }
                    uint popTarget = ctx.R14;
                    Recomp.IndirectJump(ctx, branchDest);
                    Recomp.TailJump(ctx, popTarget, tail);
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((ctx.R14 & 1U) << 5), 0xFF);
            }
            /// <summary>
            /// Takes a value in R0 and an extra word in R1, then gets an index from FUN_0203DB64
            /// with R0 and R1 as given. At table slot index*20 it writes R0's low 16 bits at offset
            /// 0 and 1 at offset 8, then calls FUN_0200E480 on offset 10 with R1 = 0 and R2 = 6. It
            /// stores R1's entry value at 0x0219F890 + index*4 only when that value is nonzero and
            /// the index is signed below 12.
            /// </summary>
            public static void FUN_0203DC78(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203DC78);
                uint tail = ctx.R14 & ~1U;
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203DC82)) goto lab_0203dc82;
                    if (Recomp.TakePendingResume(0x0203DCA4)) goto lab_0203dca4;
                    if (Recomp.TakePendingResume(0x0203DCB2)) goto lab_0203dcb2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC60u, 4, true) + CPUTiming.FetchCycles(0x0203DC80u, 1, true);
                Recomp.NoteBlock(ctx, 0x0203DC78);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DC78);
                {
                    // R4–R6 are saved here and restored at exit, so they can carry both arguments
                    // and the index across the two calls.
                    uint r1 = ctx.R13;
                    uint r2 = r1 - 16;
                    Memory.Write32(r2, ctx.R4);
                    Memory.Write32(r2 + 4, ctx.R5);
                    Memory.Write32(r2 + 8, ctx.R6);
                    Memory.Write32(r2 + 12, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, true);
                    ctx.R13 = r1 - 16;
                }
                // R5 gets R1 through an add of zero; the flags from it are overwritten before any
                // test.
                ctx.R6 = ctx.R0;
                {
                    uint a = ctx.R1;
                    uint b = 0U;
                    uint res = a + b;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = res < a;
                    ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                    ctx.R5 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DB64, true);
                ctx.R14 = 0x0203DC83;
                Recomp.PushActiveCall(0x0203DC82);
                Funcs.FUN_0203DB64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DC82)) return;
                lab_0203dc82:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DC80u, 15, true) + CPUTiming.FetchCycles(0x0203DCA0u, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DCB4);
                ctx.R1 = 0x021324D0;
                // R4 keeps the returned index for the record writes and the final store.
                ctx.R4 = ctx.R0;
                ctx.R0 = 20;
                // The table pointer at 0x021324D0+32 is reloaded before each access; with index 2
                // the slot starts at base+40, so the halfword lands at base+40 and the byte 1 at
                // base+48.
                ctx.R2 = Loads.Word(ctx.R1 + 32);
                ctx.R0 = unchecked(ctx.R4 * ctx.R0);
                Memory.Write16(ctx.R2 + ctx.R0, (ushort)ctx.R6);
                ctx.R2 = Loads.Word(ctx.R1 + 32);
                ctx.R3 = 1;
                ctx.R2 = ctx.R2 + ctx.R0;
                Memory.Write8(ctx.R2 + 8, (byte)ctx.R3);
                ctx.R1 = Loads.Word(ctx.R1 + 32);
                ctx.R2 = 6;
                ctx.R0 = ctx.R1 + ctx.R0;
                {
                    // R0 becomes slot+10, base+50 for index 2, and is the first argument to
                    // FUN_0200E480.
                    uint a = ctx.R0;
                    uint b = 10U;
                    uint res = a + b;
                    ctx.C = res < a;
                    ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                    ctx.R0 = res;
                }
                {
                    uint res = 0U;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.R1 = res;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0200E480, true);
                ctx.R14 = 0x0203DCA5;
                Recomp.PushActiveCall(0x0203DCA4);
                Funcs.FUN_0200E480(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DCA4)) return;
                lab_0203dca4:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCA0u, 2, true);
                {
                    // R5 still holds the second argument; zero skips the extra store.
                    uint a = ctx.R5;
                    uint b = 0U;
                    uint res = a - b;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCB2, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCA0u, 2, true);
                    {
                        // Same signed bound as in FUN_0203DC00: the store runs only while N
                        // differs from V, that is, index signed below 12.
                        uint a = ctx.R4;
                        uint b = 12U;
                        uint res = a - b;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = a >= b;
                        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
                    }
                    if (ctx.N == ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCB2, true);
                    }
                    else
                    {
                        Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCA0u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DCB8);
                        ctx.R0 = 0x0219F890;
                        // Word offset is index*4 with C taken from bit 30; index 5 writes R5 to
                        // 0x0219F890+20.
                        uint off = ctx.R4 << 2;
                        ctx.N = (int)off < 0;
                        ctx.Z = off == 0;
                        ctx.C = ((ctx.R4 >> 30) & 1U) != 0;
                        ctx.R1 = off;
                        Memory.Write32(ctx.R0 + ctx.R1, ctx.R5);
                    }
                }
                // Epilogue: one pop restores R4–R6 and takes the saved return address as the
                // branch target, leaving SP at its entry value.
                lab_0203dcb2:;
                uint branchDest;
                for (;;)
                {
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DCA0u, 1, true);
                    {
                        uint r1 = ctx.R13;
                        uint r2 = r1;
                        ctx.R4 = Memory.Read32(r2);
                        ctx.R5 = Memory.Read32(r2 + 4);
                        ctx.R6 = Memory.Read32(r2 + 8);
                        branchDest = Memory.Read32(r2 + 12);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 4, false);
                        ctx.R13 = r1 + 16;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(branchDest, (branchDest & 1U) != 0);
                    if ((branchDest & ~1U) != tail)
                    {
                        switch (branchDest & ~1U)
                        {
                            // A popped address equal to this epilogue's start runs the pop again;
                            // other addresses inside the routine raise a jump error.
                            case 0x0203DCB2: continue;
                            default:
                            if ((branchDest & ~1U) >= 0x0203DC7A && (branchDest & ~1U) < 0x0203DCBC)
                            {
                                throw Recomp.JumpError("FUN_0203DC78", 0x0203DCB2, branchDest);
                            }
                            break;
                        }
                        uint popTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, branchDest);
                        Recomp.TailJump(ctx, popTarget, tail);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((branchDest & 1U) << 5), 0xFF);
            }
            /// <summary>
            /// Counts table slots whose halfword at offset 0 is nonzero and whose byte 2 of the
            /// 16-byte stack buffer passed to FUN_0203C8C0 matches the mode in R0. A nonzero R0
            /// counts a byte equal to 27 and R0 = 0 counts any other byte. Slots from 0 up to the
            /// signed limit word at 0x021324D0+52 are scanned, and the count is returned in R0.
            /// </summary>
            public static void FUN_0203DCBC(RecompContext ctx)
            {
                Recomp.NoteEntry(0x0203DCBC);
                uint tail = ctx.R14 & ~1U;
                // Besides the return from FUN_0203C8C0, a resume may land on any of the loop's
                // labels.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0203DCCA)) goto lab_0203dcca;
                    if (Recomp.TakePendingResume(0x0203DCDC)) goto lab_0203dcdc;
                    if (Recomp.TakePendingResume(0x0203DCEA)) goto lab_0203dcea;
                    if (Recomp.TakePendingResume(0x0203DCF0)) goto lab_0203dcf0;
                    if (Recomp.TakePendingResume(0x0203DCF2)) goto lab_0203dcf2;
                    if (Recomp.TakePendingResume(0x0203DCF4)) goto lab_0203dcf4;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCA0u, 2, true) + CPUTiming.FetchCycles(0x0203DCC0u, 5, true);
                Recomp.NoteBlock(ctx, 0x0203DCBC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DCBC);
                {
                    // Frame: R3–R7 and LR are pushed (24 bytes), then 16 more bytes are reserved
                    // at SP as the buffer for FUN_0203C8C0; the epilogue releases them in reverse
                    // order.
                    uint r1 = ctx.R13;
                    uint r2 = r1 - 24;
                    Memory.Write32(r2, ctx.R3);
                    Memory.Write32(r2 + 4, ctx.R4);
                    Memory.Write32(r2 + 8, ctx.R5);
                    Memory.Write32(r2 + 12, ctx.R6);
                    Memory.Write32(r2 + 16, ctx.R7);
                    Memory.Write32(r2 + 20, ctx.R14);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 6, true);
                    ctx.R13 = r1 - 24;
                }
                ctx.R13 = ctx.R13 - 16;
                // R6 holds the mode, R4 the running count and R5 the slot index for the whole
                // loop; R7 points at the header holding the table pointer at +32 and the slot
                // limit at +52.
                ctx.R6 = ctx.R0;
                ctx.R4 = 0;
                ctx.R5 = 0;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0203DD00);
                ctx.R7 = 0x021324D0;
                // The loop condition is tested at the bottom first, so a limit of zero or below
                // returns 0 without touching the table.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCF4, true);
                goto lab_0203dcf4;
                lab_0203dcca:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCC0u, 6, true);
                Recomp.NoteBlock(ctx, 0x0203DCCA);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0203DCCA);
                // Slot address is the table pointer plus index*20; index 4 reads the halfword at
                // base+80. A zero halfword skips the slot without counting it.
                ctx.R0 = 20;
                ctx.R1 = Loads.Word(ctx.R7 + 32);
                ctx.R0 = unchecked(ctx.R5 * ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R1 + ctx.R0);
                {
                    uint a = ctx.R1;
                    uint b = 0U;
                    uint res = a - b;
                    ctx.N = (int)res < 0;
                    ctx.Z = res == 0;
                    ctx.C = a >= b;
                    ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCF2, true);
                    goto lab_0203dcf2;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCC0u, 3, true);
                // R0 points at the 16-byte local buffer, while R1 still holds the slot's nonzero
                // halfword.
                ctx.R0 = ctx.R13;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C8C0, true);
                ctx.R14 = 0x0203DCDD;
                Recomp.PushActiveCall(0x0203DCDC);
                Funcs.FUN_0203C8C0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0203DCDC)) return;
                lab_0203dcdc:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCC0u, 2, true) + CPUTiming.FetchCycles(0x0203DCE0u, 1, true);
                {
                    // Mode test: R6 == 0 takes the path that counts when the byte is not 27, and a
                    // nonzero R6 takes the path that counts when it is 27; R0 is the buffer
                    // address on both.
                    uint a = ctx.R6;
                    ctx.Z = a == 0U;
                }
                ctx.R0 = ctx.R13;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCEA, true);
                }
                else
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCE0u, 3, true);
                    // Nonzero mode: byte 2 of the buffer equal to 27 counts the slot, and any
                    // other value only advances the index.
                    ctx.R0 = Memory.Read8(ctx.R0 + 2);
                    {
                        uint res = ctx.R0 - 27;
                        ctx.Z = res == 0;
                    }
                    if (!ctx.Z)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCF2, true);
                        goto lab_0203dcf2;
                    }
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCE0u, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCF0, true);
                    goto lab_0203dcf0;
                }
                lab_0203dcea:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCE0u, 3, true);
                // Zero mode: a byte of 27 is skipped, and any other value falls through to the
                // count.
                ctx.R0 = Memory.Read8(ctx.R0 + 2);
                {
                    uint res = ctx.R0 - 27;
                    ctx.Z = res == 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCF2, true);
                    goto lab_0203dcf2;
                }
                lab_0203dcf0:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCE0u, 1, true);
                // Counting falls through into the index step, so a counted slot advances both R4
                // and R5.
                ctx.R4 = ctx.R4 + 1;
                lab_0203dcf2:;
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCE0u, 1, true);
                ctx.R5 = ctx.R5 + 1;
                lab_0203dcf4:;
                uint branchDest;
                for (;;)
                {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x0203DCE0u, 3, true);
                    // The limit is reloaded on every pass, so a change to that word between passes
                    // is seen. N != V means R5 is signed below the limit; a limit of 3 runs
                    // indexes 0, 1 and 2.
                    ctx.R0 = Loads.Word(ctx.R7 + 52);
                    {
                        uint a = ctx.R5;
                        uint b = ctx.R0;
                        uint res = a - b;
                        ctx.N = (int)res < 0;
                        ctx.V = (int)((a ^ b) & (a ^ res)) < 0;
                    }
                    if (ctx.N != ctx.V)
                    {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0203DCCA, true);
                        goto lab_0203dcca;
                    }
                    Scheduler.Cycles += 1 + CPUTiming.FetchCycles(0x0203DCE0u, 3, true);
                    {
                        // When the loop ends, the count moves to R0 as the return value, the local
                        // buffer is dropped, and R3–R7 and the return address are popped.
                        uint a = ctx.R4;
                        uint b = 0U;
                        uint res = a + b;
                        ctx.N = (int)res < 0;
                        ctx.Z = res == 0;
                        ctx.C = res < a;
                        ctx.V = (int)((a ^ res) & (b ^ res)) < 0;
                        ctx.R0 = res;
                    }
                    ctx.R13 = ctx.R13 + 16;
                    {
                        uint r1 = ctx.R13;
                        uint r2 = r1;
                        ctx.R3 = Memory.Read32(r2);
                        ctx.R4 = Memory.Read32(r2 + 4);
                        ctx.R5 = Memory.Read32(r2 + 8);
                        ctx.R6 = Memory.Read32(r2 + 12);
                        ctx.R7 = Memory.Read32(r2 + 16);
                        branchDest = Memory.Read32(r2 + 20);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(r2, 6, false);
                        ctx.R13 = r1 + 24;
                    }
                    Scheduler.Cycles += CPUTiming.JumpCycles(branchDest, (branchDest & 1U) != 0);
                    if ((branchDest & ~1U) != tail)
                    {
                        // A popped address that matches a loop label jumps back into the loop;
                        // other addresses inside the routine raise a jump error.
                        switch (branchDest & ~1U)
                        {
                            case 0x0203DCCA:
                            goto lab_0203dcca;
                            case 0x0203DCEA:
                            goto lab_0203dcea;
                            case 0x0203DCF0:
                            goto lab_0203dcf0;
                            case 0x0203DCF2:
                            goto lab_0203dcf2;
                            case 0x0203DCF4:
                            continue;
                            default:
                            if ((branchDest & ~1U) >= 0x0203DCBE && (branchDest & ~1U) < 0x0203DD04)
                            {
                                throw Recomp.JumpError("FUN_0203DCBC", 0x0203DCFE, branchDest);
                            }
                            break;
                        }
                        uint popTarget = ctx.R14;
                        Recomp.IndirectJump(ctx, branchDest);
                        Recomp.TailJump(ctx, popTarget, tail);
                    }
                    break;
                }
                ctx.WriteCPSR((ctx.CPSR & ~(1U << 5)) | ((branchDest & 1U) << 5), 0xFF);
            }
        }
    }
}
