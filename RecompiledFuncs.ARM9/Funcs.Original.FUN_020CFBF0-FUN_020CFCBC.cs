/*
 * Six recompiled ARM9 routines at consecutive guest addresses carry out guest instructions on
 * RecompContext registers, guest memory and the scheduler's cycle counter. The routines share one
 * shape: record entry, charge fetch cycles and run due events, save registers and the return
 * address on the guest stack, do the work and call other recompiled routines through
 * PushActiveCall/PopActiveCall, then pop and return normally or through an indirect tail jump. A
 * routine re-entered with a pending resume skips to the code after the matching call, and an
 * unwinding call returns at once unless it is the resume target. Two routines index the same table
 * of 8-byte entries at 34576576 with the word at object offset 36, and two read object words at
 * offsets 40 to 52. Return addresses carry bit 0 as the Thumb state.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using LibRecomp;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Runs in up to five stages split at its five outgoing calls. It fills a local block
            /// at SP+48 from a constant and a table word, fills a structure at SP+20 from signed
            /// bytes of an 8-byte table entry, and passes that structure with its own R1–R3 and
            /// three stack arguments to FUN_020CF4CC. It ends with a call on SP+24.
            /// </summary>
            public static void FUN_020CFBF0(RecompContext ctx)
            {
                // 34405360 is 0x020CFBF0, the address in the method's name.
                LibRecomp.ARM9.Recomp.NoteEntry(34405360);
                
                // savedSp holds the incoming return address with bit 0 cleared. The epilogue
                // compares the popped return address with it to choose a plain return or a tail
                // jump.
                uint savedSp = ctx.R14 & ~1u;
                // With 0 the whole body runs. With k from 1 to 5, the k-th call below has already
                // run, so every stage up to that call is skipped. Example: a pending resume at
                // 34405428 gives 3, so execution starts right after FUN_020CF418 returns.
                int resumeStage = 0;
                // Each call's return address is tried in order and the first match wins; with no
                // match the stage stays 0.
                if (LibRecomp.ARM9.Recomp.HasPendingResume)
                {
                    if (LibRecomp.ARM9.Recomp.TakePendingResume(34405386))
                    {
                        resumeStage = 1;
                    }
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405394))
                    {
                        resumeStage = 2;
                    }
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405428))
                    {
                        resumeStage = 3;
                    }
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405452))
                    {
                        resumeStage = 4;
                    }
                    else if (LibRecomp.ARM9.Recomp.TakePendingResume(34405458))
                    {
                        resumeStage = 5;
                    }
                }
                // Address and register arithmetic wraps modulo 2^32, like the 32-bit guest
                // registers.
                unchecked
                {
                    // Stage 0: prologue, table lookup and the first call.
                    if (resumeStage <= 0)
                    {
                        // Fetch cost is charged per 32-byte-aligned line. The entry sits 16 bytes
                        // into the line at 34405344, and the block runs on into the line at
                        // 34405376.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405344, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34405376, 5, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405360);
                        // Due events run before this routine changes any guest state, so they see
                        // the caller's registers.
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405360);
                        uint r13_saved = ctx.R13;
                        // Saves R3–R7 and R14 as six words below SP, lowest register at the lowest
                        // address. The epilogue pops them in the same order.
                        uint eaBase = r13_saved - 24;
                        NTRModern.ARM9.Memory.Write32(eaBase + 0, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(eaBase + 4, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(eaBase + 8, ctx.R5);
                        NTRModern.ARM9.Memory.Write32(eaBase + 12, ctx.R6);
                        NTRModern.ARM9.Memory.Write32(eaBase + 16, ctx.R7);
                        NTRModern.ARM9.Memory.Write32(eaBase + 20, ctx.R14);
                        // Takes back the saving for six sequential word accesses starting at
                        // eaBase.
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eaBase, 6, true);
                        ctx.R13 = r13_saved - 24;
                        // The frame is 24 bytes of saved registers plus 112 bytes of locals, 136
                        // in all. This is why the caller's stack arguments sit at SP+136 onward in
                        // stage 3.
                        ctx.R13 -= 112;
                        // The object pointer in R0 is replaced by its word at offset 36. Shifted
                        // left by 3 it becomes a byte offset into 8-byte entries, so 5 becomes 40.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 36); // Read32
                        // R1 is kept in R6 so stage 3 can pass it on after the calls in between
                        // have reused R1.
                        ctx.R6 = ctx.R1; // MOV_reg
                        ctx.R4 = ctx.R0 << 3; // LSL_imm
                        // Charges the literal load that follows; the same is done before each
                        // constant load below.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34405464);
                        ctx.R7 = 34576576; // ldr
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34405468);
                        ctx.R1 = 34678912; // ldr
                        // The first call gets R0 = SP+48, a local block, and R1 = the constant
                        // just loaded.
                        ctx.R0 = ctx.R13 + 48;
                        // Incoming R2 and R3 are stored in the frame at SP+12 and SP+16, and stage
                        // 3 reloads them from there.
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 12, ctx.R2); // Write32
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 16, ctx.R3); // Write32
                        {
                            // R5 = table base + index*8, the address of this object's entry. Stage
                            // 2 reads the entry through R5 without computing it again.
                            uint l = ctx.R7; uint r = ctx.R4; uint res = l + r;
                            /*flags*/ ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (((l ^ res) & (r ^ res)) >> 31) != 0;
                            ctx.R5 = res;
                        } // ADD
                        // 33619252 is 0x0200FD34, the address of the routine being called.
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619252, true);
                        // The return address is the resume key 34405386 with bit 0 set. The same
                        // key goes to PushActiveCall and TryResumeAt.
                        ctx.R14 = 34405387; // Call to FUN_0200FD34
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405386);
                            Funcs.FUN_0200FD34(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        // While unwinding, the routine returns unless this call site is the resume
                        // target. If TryResumeAt returns true, execution goes on into the next
                        // stage.
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405386)) { return; }
                    }
                    // Stage 1 reads the first word of the table entry through R7 + R4 and passes
                    // it in R1, with the SP+48 block in R0, to FUN_0200FDE0.
                    if (resumeStage <= 1)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405376, 4, true);
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R7 + ctx.R4); // Read32
                        ctx.R0 = ctx.R13 + 48;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33619424, true);
                        ctx.R14 = 34405395; // Call to FUN_0200FDE0
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405394);
                            Funcs.FUN_0200FDE0(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405394)) { return; }
                    }
                    if (resumeStage <= 2)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405376, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34405408, 10, true);
                        // Signed bytes 4 to 7 of the entry are read here. Byte 7 goes to the stack
                        // slot at SP+0, byte 4 goes to R2, and bytes 5 and 6 are multiplied into
                        // R3. Sign extension turns 0xFF into -1.
                        ctx.R0 = 7; // MOV
                        ctx.R3 = 5; // MOV
                        ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R0); // S8
                        ctx.R4 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R3); // S8
                        ctx.R3 = 6; // MOV
                        ctx.R2 = 4; // MOV
                        ctx.R3 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R3); // S8
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R0); // Write32
                        // A zero goes to the second stack slot at SP+4.
                        ctx.R0 = 0; // MOV
                        ctx.R2 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R5 + ctx.R2); // S8
                        // From here R7 points at the structure at SP+20. FUN_020CF418 receives it,
                        // and stage 3 passes it on.
                        ctx.R7 = ctx.R13 + 20;
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0); // Write32
                        {
                            // Adding zero copies R7 into R0, so C and V always come out false. N
                            // and Z are left as they were.
                            uint l = ctx.R7; uint r = 0; uint res = l + r;
                            /*flags*/ ctx.C = res < l; ctx.V = (((l ^ res) & (r ^ res)) >> 31) != 0;
                            ctx.R0 = res;
                        } // ADD
                        ctx.R1 = ctx.R13 + 48;
                        {
                            // Product of entry bytes 5 and 6 as signed values; for example, -2 * 3
                            // gives 0xFFFFFFFA and sets N. Only N and Z are written, and C and V
                            // keep their previous values.
                            uint res = ctx.R4 * ctx.R3; ctx.R3 = res;
                            ctx.N = (int)res < 0; ctx.Z = res == 0;
                        } // MUL
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403352, true);
                        // FUN_020CF418 receives R0 = SP+20, R1 = SP+48, R2 = byte 4 and R3 = byte
                        // 5 * byte 6, with byte 7 and 0 as stack arguments.
                        ctx.R14 = 34405429; // Call to FUN_020CF418
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405428);
                            Funcs.FUN_020CF418(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405428)) { return; }
                    }
                    // Stage 3 copies the caller's three stack words from SP+136..144 down to
                    // SP+0..8 as stack arguments. It restores R1–R3 from R6 and the frame, so
                    // FUN_020CF4CC gets this routine's own arguments except that R0 is now the
                    // SP+20 structure.
                    if (resumeStage <= 3)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405408, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34405440, 6, true);
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 136); // Read32
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 12); // Read32
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R0); // Write32
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 140); // Read32
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 16); // Read32
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 4, ctx.R0); // Write32
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 144); // Read32
                        ctx.R1 = ctx.R6; // MOV_reg
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 8, ctx.R0); // Write32
                        {
                            // A flag-setting copy of R7 (SP+20) into R0.
                            uint l = ctx.R7; uint r = 0; uint res = l + r;
                            /*flags*/ ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (((l ^ res) & (r ^ res)) >> 31) != 0;
                            ctx.R0 = res;
                        } // ADD
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403532, true);
                        ctx.R14 = 34405453; // Call to FUN_020CF4CC
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405452);
                            Funcs.FUN_020CF4CC(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405452)) { return; }
                    }
                    // Stage 4 passes R0 = SP+24, four bytes into the SP+20 structure, to
                    // FUN_0205A5CC.
                    if (resumeStage <= 4)
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405440, 3, true);
                        ctx.R0 = ctx.R13 + 24;
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33924556, true);
                        ctx.R14 = 34405459; // Call to FUN_0205A5CC
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405458);
                            Funcs.FUN_0205A5CC(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405458)) { return; }
                    }
                    // The epilogue is reached by every path that is not unwinding. It drops the
                    // 112 bytes of locals, then pops R3–R7 and the return address in push order.
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34405440, 2, true);
                    ctx.R13 += 112; // ADD
                    uint spc = ctx.R13;
                    uint spb = spc;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spb + 0); // Read32
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spb + 4); // Read32
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(spb + 8); // Read32
                    ctx.R6 = NTRModern.ARM9.Memory.Read32(spb + 12); // Read32
                    ctx.R7 = NTRModern.ARM9.Memory.Read32(spb + 16); // Read32
                    // spd is the popped return address, and its bit 0 gives the Thumb state to
                    // restore.
                    uint spd = NTRModern.ARM9.Memory.Read32(spb + 20); // Read32
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spb, 6, false);
                    ctx.R13 = spc + 24;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(spd, (spd & 1) != 0);
                    // A match with the entry R14, bit 0 ignored, is a normal return to the caller.
                    if ((spd & ~1u) != savedSp)
                    {
                        // Unsigned wrap makes this one test cover 34405362 <= target < 34405472,
                        // from two bytes past the entry up to the next routine's start. For
                        // example, 34405376 gives 14 and throws, while an address below 34405362
                        // wraps to a huge value and passes.
                        if ((spd & ~1u) - 34405362u < 110)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFBF0", 34405460, spd);
                        // Any other target goes through IndirectJump and then TailJump, with the
                        // current R14 and the expected return address. The Thumb-bit update below
                        // still runs afterwards.
                        uint __tailRet = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, spd); LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, savedSp); /* tail return */
                    }
                    // Bit 5 of CPSR is the Thumb flag. It is set from bit 0 of the return address
                    // and every other bit is kept.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((spd & 1u) << 5), 0xFF);
                } // cycle block
            }

            /// <summary>
            /// Forwards four words of the object in R0 to FUN_020CFB7C. Offsets 40, 44 and 48 go in
            /// R1–R3 and offset 52 is the single stack argument; R0 is unchanged. The callee's R0
            /// is returned as is.
            /// </summary>
            public static void FUN_020CFC60(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34405472);
                
                uint savedSp = ctx.R14 & ~1u;
                unchecked
                {
                    // Runs the body unless a pending resume names the one call site, in which case
                    // only the epilogue runs.
                    if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34405488))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405472, 8, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405472);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405472);
                        // Saves R3 and R14. The write below overwrites R3's slot at SP+0 with the
                        // stack argument, so on return R3 gets what is then at SP+0, not its entry
                        // value.
                        uint r13_saved = ctx.R13;
                        uint eaBase = r13_saved - 8;
                        NTRModern.ARM9.Memory.Write32(eaBase + 0, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(eaBase + 4, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eaBase, 2, true);
                        ctx.R13 = r13_saved - 8;
                        // Offset 52 goes to the stack slot as the fifth argument.
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 52); // Read32
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R1); // Write32
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 40); // Read32
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 44); // Read32
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R0 + 48); // Read32
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405244, true);
                        ctx.R14 = 34405489; // Call to FUN_020CFB7C
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405488);
                            Funcs.FUN_020CFB7C(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405488)) { return; }
                    }
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34405472, 1, true);
                    uint spc = ctx.R13;
                    uint spb = spc;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spb + 0); // Read32
                    uint spd = NTRModern.ARM9.Memory.Read32(spb + 4); // Read32
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spb, 2, false);
                    ctx.R13 = spc + 8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(spd, (spd & 1) != 0);
                    if ((spd & ~1u) != savedSp)
                    {
                        // Throws for a target from 34405474 up to, but not including, 34405490,
                        // which lies inside this routine's body.
                        if ((spd & ~1u) - 34405474u < 16)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFC60", 34405488, spd);
                        uint __tailRet = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, spd); LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, savedSp); /* tail return */
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((spd & 1u) << 5), 0xFF);
                } // cycle block
            }

            /// <summary>
            /// Turns two pairs of bounds in the object at R0 into inclusive counts and calls
            /// FUN_020CF560 with signed byte 7 of the object's table entry. Example: offset 40 = 10
            /// and offset 48 = 19 give R3 = 10; offset 44 = 5 and offset 52 = 5 give 1 on the
            /// stack.
            /// </summary>
            public static void FUN_020CFC74(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34405492);
                
                uint savedSp = ctx.R14 & ~1u;
                unchecked
                {
                    if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34405530))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405472, 6, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34405504, 13, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405492);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405492);
                        // Saves R2, R3, R4 and R14. R2's slot at SP+0 is reused for the stack
                        // argument, so R2 comes back holding that count.
                        uint r13_saved = ctx.R13;
                        uint eaBase = r13_saved - 16;
                        NTRModern.ARM9.Memory.Write32(eaBase + 0, ctx.R2);
                        NTRModern.ARM9.Memory.Write32(eaBase + 4, ctx.R3);
                        NTRModern.ARM9.Memory.Write32(eaBase + 8, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(eaBase + 12, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eaBase, 4, true);
                        ctx.R13 = r13_saved - 16;
                        // R3 holds the object pointer while R0–R2 are loaded from it.
                        ctx.R3 = ctx.R0; // MOV_reg
                        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 44); // Read32
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 52); // Read32
                        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 40); // Read32
                        // R0 = [52] - [44] + 1, the count stored as the stack argument. An end
                        // value below start - 1 wraps to a large unsigned number.
                        ctx.R0 -= ctx.R2;
                        ctx.R0 += 1; // ADD_imm
                        NTRModern.ARM9.Memory.Write32(ctx.R13 + 0, ctx.R0); // Write32
                        // The same lookup as FUN_020CFBF0: the word at offset 36 times 8, plus
                        // 34576576.
                        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 36); // Read32
                        // This overwrites the object pointer, and no later step reads the object.
                        ctx.R3 = LibRecomp.ARM9.Loads.Word(ctx.R3 + 48); // Read32
                        ctx.R4 = ctx.R0 << 3; // LSL_imm
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34405532);
                        ctx.R0 = 34576576; // ldr
                        ctx.R3 -= ctx.R1;
                        ctx.R4 = ctx.R0 + ctx.R4; // ADD_reg
                        ctx.R0 = 7; // MOV
                        // The first argument is entry byte 7, sign-extended.
                        ctx.R0 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R4 + ctx.R0); // S8
                        {
                            // R3 = [48] - [40] + 1, with all four flags set from this final add.
                            uint l = ctx.R3; uint r = 1; uint res = l + r;
                            /*flags*/ ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (((l ^ res) & (r ^ res)) >> 31) != 0;
                            ctx.R3 = res;
                        } // ADD_imm
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34403680, true);
                        ctx.R14 = 34405531; // Call to FUN_020CF560
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405530);
                            Funcs.FUN_020CF560(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405530)) { return; }
                    }
                    // Pops R2–R4 and the return address in push order.
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34405504, 1, true);
                    uint spc = ctx.R13;
                    uint spb = spc;
                    ctx.R2 = NTRModern.ARM9.Memory.Read32(spb + 0); // Read32
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(spb + 4); // Read32
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spb + 8); // Read32
                    uint spd = NTRModern.ARM9.Memory.Read32(spb + 12); // Read32
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spb, 4, false);
                    ctx.R13 = spc + 16;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(spd, (spd & 1) != 0);
                    if ((spd & ~1u) != savedSp)
                    {
                        // The thrown range runs from 34405494 up to 34405536, where the next
                        // routine starts.
                        if ((spd & ~1u) - 34405494u < 42)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFC74", 34405530, spd);
                        uint __tailRet = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, spd); LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, savedSp); /* tail return */
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((spd & 1u) << 5), 0xFF);
                } // cycle block
            }

            /// <summary>
            /// Fills the object at R0 with halfword 2 at offset 6 and the constant 34679252 at
            /// offset 0. It then calls FUN_020CFCC8 with R0 still the object and R2 still the
            /// constant, and returns the object pointer in R0 whatever the callee returned.
            /// </summary>
            public static void FUN_020CFCA0(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34405536);
                
                uint savedSp = ctx.R14 & ~1u;
                unchecked
                {
                    if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34405552))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405536, 8, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405536);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405536);
                        uint r13_saved = ctx.R13;
                        uint eaBase = r13_saved - 8;
                        NTRModern.ARM9.Memory.Write32(eaBase + 0, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(eaBase + 4, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eaBase, 2, true);
                        ctx.R13 = r13_saved - 8;
                        {
                            // R4 keeps the object pointer across the call so it can be returned.
                            // Adding zero leaves C and V false.
                            uint l = ctx.R0; uint r = 0; uint res = l + r;
                            /*flags*/ ctx.C = res < l; ctx.V = (((l ^ res) & (r ^ res)) >> 31) != 0;
                            ctx.R4 = res;
                        } // ADD
                        {
                            uint res = 2;
                            /*flags*/ ctx.N = (int)res < 0; ctx.Z = res == 0;
                            ctx.R2 = res;
                        } // MOV
                        // Only the low 16 bits of R2 are stored.
                        NTRModern.ARM9.Memory.Write16(ctx.R4 + 6, (ushort)ctx.R2); // Write16
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34405556);
                        ctx.R2 = 34679252; // ldr
                        NTRModern.ARM9.Memory.Write32(ctx.R4 + 0, ctx.R2); // Write32
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34405576, true);
                        ctx.R14 = 34405553; // Call to FUN_020CFCC8
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405552);
                            Funcs.FUN_020CFCC8(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405552)) { return; }
                    }
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34405536, 2, true);
                    {
                        // Copies R4 into R0, so the caller gets back the object pointer it passed
                        // in.
                        uint l = ctx.R4; uint r = 0; uint res = l + r;
                        /*flags*/ ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (((l ^ res) & (r ^ res)) >> 31) != 0;
                        ctx.R0 = res;
                    } // ADD
                    uint spc = ctx.R13;
                    uint spb = spc;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spb + 0); // Read32
                    uint spd = NTRModern.ARM9.Memory.Read32(spb + 4); // Read32
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spb, 2, false);
                    ctx.R13 = spc + 8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(spd, (spd & 1) != 0);
                    if ((spd & ~1u) != savedSp)
                    {
                        // Throws for a target from 34405538 up to, but not including, 34405560,
                        // where the next routine starts.
                        if ((spd & ~1u) - 34405538u < 22)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFCA0", 34405554, spd);
                        uint __tailRet = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, spd); LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, savedSp); /* tail return */
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((spd & 1u) << 5), 0xFF);
                } // cycle block
            }

            /// <summary>
            /// Does nothing beyond the cycle charge and event check and returns straight to R14,
            /// taking the Thumb bit from R14's bit 0. It makes no calls, so it has no resume
            /// handling.
            /// </summary>
            public static void FUN_020CFCB8(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34405560);
                
                uint savedSp = ctx.R14 & ~1u;
                unchecked
                {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405536, 1, true);
                    LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405560);
                    if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405560);
                    uint rgt = ctx.R14;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(rgt, (rgt & 1) != 0);
                    // savedSp was taken from this same R14 at entry, so the tail-jump path runs
                    // only if R14 changed before this point. Unlike the other routines, there is
                    // no range check before the jump.
                    if ((rgt & ~1u) != savedSp)
                    {
                        uint __tailRet = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, rgt); LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, savedSp); /* tail return */
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((ctx.R14 & 1u) << 5), 0xFF);
                } // cycle block
            }

            /// <summary>
            /// Calls FUN_0205799C with the incoming R0 and returns that same R0, discarding the
            /// callee's R0. R1–R3 pass through to the callee untouched.
            /// </summary>
            public static void FUN_020CFCBC(RecompContext ctx)
            {
                LibRecomp.ARM9.Recomp.NoteEntry(34405564);
                
                uint savedSp = ctx.R14 & ~1u;
                unchecked
                {
                    if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34405572))
                    {
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34405536, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34405568, 2, true);
                        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34405564);
                        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34405564);
                        uint r13_saved = ctx.R13;
                        uint eaBase = r13_saved - 8;
                        NTRModern.ARM9.Memory.Write32(eaBase + 0, ctx.R4);
                        NTRModern.ARM9.Memory.Write32(eaBase + 4, ctx.R14);
                        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(eaBase, 2, true);
                        ctx.R13 = r13_saved - 8;
                        {
                            // R4 keeps the incoming R0 across the call.
                            uint l = ctx.R0; uint r = 0; uint res = l + r;
                            /*flags*/ ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (((l ^ res) & (r ^ res)) >> 31) != 0;
                            ctx.R4 = res;
                        } // ADD
                        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33913244, true);
                        ctx.R14 = 34405573; // Call to FUN_0205799C
                        {
                            LibRecomp.ARM9.Recomp.PushActiveCall(34405572);
                            Funcs.FUN_0205799C(ctx);
                            LibRecomp.ARM9.Recomp.PopActiveCall();
                        }
                        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34405572)) { return; }
                    }
                    NTRModern.ARM9.Scheduler.Cycles += 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34405568, 2, true);
                    {
                        // Copies the saved R4 back into R0 as the return value.
                        uint l = ctx.R4; uint r = 0; uint res = l + r;
                        /*flags*/ ctx.N = (int)res < 0; ctx.Z = res == 0; ctx.C = res < l; ctx.V = (((l ^ res) & (r ^ res)) >> 31) != 0;
                        ctx.R0 = res;
                    } // ADD
                    uint spc = ctx.R13;
                    uint spb = spc;
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(spb + 0); // Read32
                    uint spd = NTRModern.ARM9.Memory.Read32(spb + 4); // Read32
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(spb, 2, false);
                    ctx.R13 = spc + 8;
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(spd, (spd & 1) != 0);
                    if ((spd & ~1u) != savedSp)
                    {
                        // Throws for a target from 34405566 up to, but not including, 34405576,
                        // the address of FUN_020CFCC8.
                        if ((spd & ~1u) - 34405566u < 10)
                            throw LibRecomp.ARM9.Recomp.JumpError("FUN_020CFCBC", 34405574, spd);
                        uint __tailRet = ctx.R14; LibRecomp.ARM9.Recomp.IndirectJump(ctx, spd); LibRecomp.ARM9.Recomp.TailJump(ctx, __tailRet, savedSp); /* tail return */
                    }
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDF) | ((spd & 1u) << 5), 0xFF);
                } // cycle block
            }
        }
    }
}
