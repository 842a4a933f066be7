/*
 * Three emulated Thumb routines that work on a RecompContext register file, guest memory and the
 * shared Scheduler cycle counter. The first two take an object address in R0 and keep it in R4.
 * They reset the object's first word, choose helper calls from fields at offsets 4, 20 and 28,
 * call further helpers, and return the same address in R0; the second adds one more helper call
 * before returning. The third reads an 8-byte entry from a table reached through the object,
 * returns 0 when the entry matches a fixed marker, and otherwise passes the entry to a helper and
 * returns 1. Each routine pushes R4 and the link register on entry, pops them on exit, and can
 * resume just after any of its calls through the pending-resume and unwinding hooks of Recomp.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        /// <summary>
        /// Expects R0 to hold the object address and R13 the guest stack pointer; it returns with
        /// R0 equal to that same address and R4 restored from the stack.
        /// </summary>
        public static void FUN_020A88D8(RecompContext ctx)
        {
            Recomp.NoteEntry(34244824u);
            // Bit 0 of the link register only marks Thumb state, so it is cleared here for a later
            // comparison with the popped return address; a match means a plain return to the
            // caller.
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // When a resume is pending, each TakePendingResume checks one call's return address; a
            // match jumps to the label just past that call and skips the prologue, so the frame
            // and R4 are not rebuilt on that path.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34244852u))
                {
                    goto Resume1;
                }
                if (Recomp.TakePendingResume(34244866u))
                {
                    goto Resume2;
                }
                if (Recomp.TakePendingResume(34244880u))
                {
                    goto Resume3;
                }
                if (Recomp.TakePendingResume(34244886u))
                {
                    goto Resume4;
                }
            }
            // The block's fetch cost is charged before any work, and pending scheduler events run
            // once the counter reaches NextEvent, so events are handled at block entry rather than
            // partway through.
            Scheduler.Cycles += CPUTiming.FetchCycles(34244800u, 4, thumb: true) + CPUTiming.FetchCycles(34244832u, 5, thumb: true);
            Recomp.NoteBlock(ctx, 34244824u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34244824u);
            }
            // The prologue pushes R4 and then R14 into an 8-byte frame, with R4 at the lower
            // address, so the epilogue pops them in the same order; SequentialSaving is subtracted
            // because the two stores hit consecutive words.
            uint stack = ctx.R13;
            uint frame = stack - 8;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = stack - 8;
            // R4 holds the object address across every call below, because the callees can change
            // R0 to R3.
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244892u);
            ctx.R0 = 34642908u;
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            // The constant is stored into the object's first word after the word at offset 4 has
            // been loaded; the indirect call further down reads its target through this freshly
            // stored word.
            Memory.Write32(ctx.R4, ctx.R0);
            // 2 shifted left by 30 gives 0x80000000, so the AND tests only bit 31 of the word at
            // offset 4, and Z set means the bit is clear. For example, a value of 0x80000001
            // leaves Z clear and skips the helper call.
            ctx.R0 = 2u;
            ctx.R0 <<= 30;
            uint flagTest = ctx.R0 & ctx.R1;
            ctx.Z = flagTest == 0;
            if (!ctx.Z)
            {
                // When bit 31 is set, only the branch cost is charged, and control reaches Resume1
                // without calling FUN_020ABB38.
                Scheduler.Cycles += CPUTiming.JumpCycles(34244852u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34244832u, 5, thumb: true);
                // The helper receives R0 as the word at offset 20 plus 68 and R1 as the object.
                // The flags mirror a Thumb ADD: V is set only when a base below 0x80000000 crosses
                // it, for example 0x7FFFFFF0 + 68.
                ctx.R0 = Loads.Word(ctx.R4 + 20);
                ctx.R1 = ctx.R4;
                uint listBase = ctx.R0;
                uint listOffset = 68u;
                uint listAddress = listBase + listOffset;
                ctx.N = (int)listAddress < 0;
                ctx.Z = listAddress == 0;
                ctx.C = listAddress < listBase;
                ctx.V = (int)((listBase ^ listAddress) & (listOffset ^ listAddress)) < 0;
                ctx.R0 = listAddress;
                Scheduler.Cycles += CPUTiming.JumpCycles(34257720u, thumb: true);
                // The link value is the resume address with bit 0 set to mark a Thumb return, and
                // PushActiveCall records the call site so an unwind can locate it.
                ctx.R14 = 34244853u;
                Recomp.PushActiveCall(34244852u);
                Funcs.FUN_020ABB38(ctx);
                Recomp.PopActiveCall();
                // If an unwind is running and this site cannot resume, the method returns at once
                // and leaves the guest frame in place; if TryResumeAt succeeds, execution
                // continues at the next label.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244852u))
                {
                    return;
                }
            }
        Resume1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244832u, 3, thumb: true);
            // Only the zero test of the word at offset 28 matters here; R0 is replaced by the
            // object address before the indirect call.
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            uint handler = ctx.R0;
            ctx.Z = handler == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244866u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34244832u, 3, thumb: true) + CPUTiming.FetchCycles(34244864u, 1, thumb: true);
                uint self = ctx.R4;
                uint selfOffset = 0u;
                uint selfAddress = self + selfOffset;
                ctx.N = (int)selfAddress < 0;
                ctx.Z = selfAddress == 0;
                ctx.C = selfAddress < self;
                ctx.V = (int)((self ^ selfAddress) & (selfOffset ^ selfAddress)) < 0;
                ctx.R0 = selfAddress;
                // The indirect target is the word at offset 16 of the block whose address sits in
                // the object's first word, which is the constant stored earlier. LookupFunc maps
                // that guest address to a handler, and bit 0 of the target selects Thumb timing.
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 16);
                uint target = ctx.R1;
                ctx.R14 = 34244867u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                ctx.R14 = 34244867u;
                Recomp.LookupFunc(target)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244866u))
                {
                    return;
                }
            }
        Resume2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244864u, 7, thumb: true);
            // This calls FUN_0201AC5C with R0 = object + 44, R1 = 1, R2 = 8 and a constant in R3.
            // C and V come from the add, and N and Z from the move of 8, as the Thumb sequence
            // would leave them.
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244896u);
            ctx.R3 = 34226509u;
            uint fillBase = ctx.R0;
            uint fillOffset = 44u;
            uint fillAddress = fillBase + fillOffset;
            ctx.C = fillAddress < fillBase;
            ctx.V = (int)((fillBase ^ fillAddress) & (fillOffset ^ fillAddress)) < 0;
            ctx.R0 = fillAddress;
            ctx.R1 = 1u;
            uint count = 8u;
            ctx.N = (int)count < 0;
            ctx.Z = count == 0;
            ctx.R2 = count;
            Scheduler.Cycles += CPUTiming.JumpCycles(33664092u, thumb: true);
            ctx.R14 = 34244881u;
            Recomp.PushActiveCall(34244880u);
            Funcs.FUN_0201AC5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244880u))
            {
                return;
            }
        Resume3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244864u, 3, thumb: true);
            // The object itself goes to FUN_020A8E5C. Adding a zero offset leaves C and V clear
            // while N and Z follow the address, which matches a flag-setting move.
            uint releaseSelf = ctx.R4;
            uint releaseOffset = 0u;
            uint releaseAddress = releaseSelf + releaseOffset;
            ctx.N = (int)releaseAddress < 0;
            ctx.Z = releaseAddress == 0;
            ctx.C = releaseAddress < releaseSelf;
            ctx.V = (int)((releaseSelf ^ releaseAddress) & (releaseOffset ^ releaseAddress)) < 0;
            ctx.R0 = releaseAddress;
            Scheduler.Cycles += CPUTiming.JumpCycles(34246236u, thumb: true);
            ctx.R14 = 34244887u;
            Recomp.PushActiveCall(34244886u);
            Funcs.FUN_020A8E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244886u))
            {
                return;
            }
        Resume4:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244864u, 2, thumb: true);
            // The object address is returned in R0, with the flags set as by a move.
            uint resultSelf = ctx.R4;
            uint resultOffset = 0u;
            uint result = resultSelf + resultOffset;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < resultSelf;
            ctx.V = (int)((resultSelf ^ result) & (resultOffset ^ result)) < 0;
            ctx.R0 = result;
            // The epilogue pops R4 and the return address from the frame pushed at entry and
            // releases its 8 bytes.
            uint stackTop = ctx.R13;
            uint address = stackTop;
            ctx.R4 = Memory.Read32(address);
            uint returnAddress = Memory.Read32(address + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R13 = stackTop + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
            // When the popped address differs from the entry link value, the resume points inside
            // this function jump back to their labels instead of returning.
            if ((returnAddress & 0xFFFFFFFEu) != returnTarget)
            {
                switch (returnAddress & 0xFFFFFFFEu)
                {
                    case 34244852u:
                        goto Resume1;
                    case 34244866u:
                        goto Resume2;
                }
                // Unsigned subtraction turns this single comparison into a range check. Addresses
                // from 34244826 through 34244899 lie inside the function without a label and raise
                // a jump error, while lower addresses wrap to large values and fail the test. For
                // example, 34244830 - 34244826 = 4, which is below 74.
                if ((returnAddress & 0xFFFFFFFEu) - 34244826u < 74u)
                {
                    throw Recomp.JumpError("FUN_020A88D8", 34244888u, returnAddress);
                }
                // Any other address is entered through IndirectJump; TailJump then continues with
                // the saved link and the entry return target, and execution falls through to the
                // Thumb-bit update.
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            // Mask 0xFFFFFFDF clears CPSR bit 5, the Thumb flag, which is then set from bit 0 of
            // the return address.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddress & 1) << 5), 255);
        }

        /// <summary>
        /// Does the same as FUN_020A88D8 up to releasing the object, then also passes the object to
        /// FUN_0205799C before returning it in R0; R0 must hold the object address on entry.
        /// </summary>
        public static void FUN_020A8924(RecompContext ctx)
        {
            Recomp.NoteEntry(34244900u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            // There are five resume points here, one after each possible call.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34244928u))
                {
                    goto Resume1;
                }
                if (Recomp.TakePendingResume(34244942u))
                {
                    goto Resume2;
                }
                if (Recomp.TakePendingResume(34244956u))
                {
                    goto Resume3;
                }
                if (Recomp.TakePendingResume(34244962u))
                {
                    goto Resume4;
                }
                if (Recomp.TakePendingResume(34244968u))
                {
                    goto Resume5;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244896u, 9, thumb: true);
            Recomp.NoteBlock(ctx, 34244900u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34244900u);
            }
            uint stack = ctx.R13;
            uint frame = stack - 8;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = stack - 8;
            ctx.R4 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244972u);
            ctx.R0 = 34642908u;
            ctx.R1 = Loads.Word(ctx.R4 + 4);
            // Same reset of the first word and bit-31 test of offset 4 as the previous routine;
            // when the bit is clear, FUN_020ABB38 is called with the word at offset 20 plus 68.
            Memory.Write32(ctx.R4, ctx.R0);
            ctx.R0 = 2u;
            ctx.R0 <<= 30;
            uint flagTest = ctx.R0 & ctx.R1;
            ctx.Z = flagTest == 0;
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244928u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34244896u, 5, thumb: true);
                ctx.R0 = Loads.Word(ctx.R4 + 20);
                ctx.R1 = ctx.R4;
                uint listBase = ctx.R0;
                uint listOffset = 68u;
                uint listAddress = listBase + listOffset;
                ctx.N = (int)listAddress < 0;
                ctx.Z = listAddress == 0;
                ctx.C = listAddress < listBase;
                ctx.V = (int)((listBase ^ listAddress) & (listOffset ^ listAddress)) < 0;
                ctx.R0 = listAddress;
                Scheduler.Cycles += CPUTiming.JumpCycles(34257720u, thumb: true);
                ctx.R14 = 34244929u;
                Recomp.PushActiveCall(34244928u);
                Funcs.FUN_020ABB38(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244928u))
                {
                    return;
                }
            }
        Resume1:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244928u, 3, thumb: true);
            // A nonzero word at offset 28 triggers the indirect call through the entry at offset
            // 16 of the block named by the object's first word.
            ctx.R0 = Loads.Word(ctx.R4 + 28);
            uint handler = ctx.R0;
            ctx.Z = handler == 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34244942u, thumb: true);
            }
            else
            {
                Scheduler.Cycles += CPUTiming.FetchCycles(34244928u, 4, thumb: true);
                uint self = ctx.R4;
                uint selfOffset = 0u;
                uint selfAddress = self + selfOffset;
                ctx.N = (int)selfAddress < 0;
                ctx.Z = selfAddress == 0;
                ctx.C = selfAddress < self;
                ctx.V = (int)((self ^ selfAddress) & (selfOffset ^ selfAddress)) < 0;
                ctx.R0 = selfAddress;
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 16);
                uint target = ctx.R1;
                ctx.R14 = 34244943u;
                Scheduler.Cycles += CPUTiming.JumpCycles(target, (target & 1u) != 0);
                ctx.R14 = 34244943u;
                Recomp.LookupFunc(target)(ctx);
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244942u))
                {
                    return;
                }
            }
        Resume2:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244928u, 7, thumb: true);
            ctx.R0 = ctx.R4;
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34244976u);
            // FUN_0201AC5C is called with object + 44, 1, 8 and a constant in R3, as in the
            // previous routine.
            ctx.R3 = 34226509u;
            uint fillBase = ctx.R0;
            uint fillOffset = 44u;
            uint fillAddress = fillBase + fillOffset;
            ctx.C = fillAddress < fillBase;
            ctx.V = (int)((fillBase ^ fillAddress) & (fillOffset ^ fillAddress)) < 0;
            ctx.R0 = fillAddress;
            ctx.R1 = 1u;
            uint count = 8u;
            ctx.N = (int)count < 0;
            ctx.Z = count == 0;
            ctx.R2 = count;
            Scheduler.Cycles += CPUTiming.JumpCycles(33664092u, thumb: true);
            ctx.R14 = 34244957u;
            Recomp.PushActiveCall(34244956u);
            Funcs.FUN_0201AC5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244956u))
            {
                return;
            }
        Resume3:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244928u, 2, thumb: true) + CPUTiming.FetchCycles(34244960u, 1, thumb: true);
            uint releaseSelf = ctx.R4;
            uint releaseOffset = 0u;
            uint releaseAddress = releaseSelf + releaseOffset;
            ctx.N = (int)releaseAddress < 0;
            ctx.Z = releaseAddress == 0;
            ctx.C = releaseAddress < releaseSelf;
            ctx.V = (int)((releaseSelf ^ releaseAddress) & (releaseOffset ^ releaseAddress)) < 0;
            ctx.R0 = releaseAddress;
            Scheduler.Cycles += CPUTiming.JumpCycles(34246236u, thumb: true);
            ctx.R14 = 34244963u;
            Recomp.PushActiveCall(34244962u);
            Funcs.FUN_020A8E5C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244962u))
            {
                return;
            }
        Resume4:
            Scheduler.Cycles += CPUTiming.FetchCycles(34244960u, 3, thumb: true);
            // This step has no counterpart in FUN_020A88D8: the object is passed to FUN_0205799C
            // after FUN_020A8E5C.
            uint finishSelf = ctx.R4;
            uint finishOffset = 0u;
            uint finishAddress = finishSelf + finishOffset;
            ctx.N = (int)finishAddress < 0;
            ctx.Z = finishAddress == 0;
            ctx.C = finishAddress < finishSelf;
            ctx.V = (int)((finishSelf ^ finishAddress) & (finishOffset ^ finishAddress)) < 0;
            ctx.R0 = finishAddress;
            Scheduler.Cycles += CPUTiming.JumpCycles(33913244u, thumb: true);
            ctx.R14 = 34244969u;
            Recomp.PushActiveCall(34244968u);
            Funcs.FUN_0205799C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34244968u))
            {
                return;
            }
        Resume5:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244960u, 2, thumb: true);
            uint resultSelf = ctx.R4;
            uint resultOffset = 0u;
            uint result = resultSelf + resultOffset;
            ctx.N = (int)result < 0;
            ctx.Z = result == 0;
            ctx.C = result < resultSelf;
            ctx.V = (int)((resultSelf ^ result) & (resultOffset ^ result)) < 0;
            ctx.R0 = result;
            uint stackTop = ctx.R13;
            uint address = stackTop;
            ctx.R4 = Memory.Read32(address);
            uint returnAddress = Memory.Read32(address + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R13 = stackTop + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
            if ((returnAddress & 0xFFFFFFFEu) != returnTarget)
            {
                switch (returnAddress & 0xFFFFFFFEu)
                {
                    case 34244928u:
                        goto Resume1;
                    case 34244942u:
                        goto Resume2;
                }
                // Here the in-function range runs from 34244902 through 34244979, 78 addresses;
                // for example, 34244950 gives 48 and raises a jump error.
                if ((returnAddress & 0xFFFFFFFEu) - 34244902u < 78u)
                {
                    throw Recomp.JumpError("FUN_020A8924", 34244970u, returnAddress);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddress & 1) << 5), 255);
        }

        /// <summary>
        /// Takes an object in R0, an index in R2 and a value in R3. It returns 1 in R0 after
        /// passing the indexed entry to FUN_020A4174, or 0 when the entry holds the marker value;
        /// the incoming R1 is overwritten without being read.
        /// </summary>
        public static void FUN_020A8974(RecompContext ctx)
        {
            Recomp.NoteEntry(34244980u);
            uint returnTarget = ctx.R14 & 0xFFFFFFFEu;
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume(34245004u))
                {
                    goto Resume1;
                }
                if (Recomp.TakePendingResume(34245008u))
                {
                    goto Resume2;
                }
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244960u, 6, thumb: true) + CPUTiming.FetchCycles(34244992u, 2, thumb: true);
            Recomp.NoteBlock(ctx, 34244980u);
            if (Scheduler.Cycles >= Scheduler.NextEvent)
            {
                Recomp.HandleEvents(ctx, 34244980u);
            }
            // Same 8-byte push of R4 and R14 as the other routines; R0, R2 and R3 still hold the
            // caller's arguments at this point.
            uint stack = ctx.R13;
            uint frame = stack - 8;
            Memory.Write32(frame, ctx.R4);
            Memory.Write32(frame + 4, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(frame, 2, true);
            ctx.R13 = stack - 8;
            // Two loads reach the table: the word at offset 28 of the object, then the word at
            // offset 56 of that. The index is scaled by 8, so entries are 8 bytes apart; for
            // example, index 3 gives byte offset 24.
            ctx.R0 = Loads.Word(ctx.R0 + 28);
            ctx.R2 <<= 3;
            ctx.R4 = Loads.Word(ctx.R0 + 56);
            Scheduler.Cycles += CPUTiming.ReadWordCycles(34245012u);
            // The entry's first word is compared with this constant the way a Thumb CMP would: Z
            // on equality, C when there is no borrow, V on signed overflow. Only Z picks the
            // branch.
            ctx.R0 = 16777217u;
            ctx.R1 = Loads.Word(ctx.R4 + ctx.R2);
            uint entry = ctx.R1;
            uint emptyMarker = ctx.R0;
            uint difference = entry - emptyMarker;
            ctx.Z = difference == 0;
            ctx.C = entry >= emptyMarker;
            ctx.V = (int)((entry ^ emptyMarker) & (entry ^ difference)) < 0;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(34245008u, thumb: true);
                // Equal words skip the helper call and go straight to the return-0 path.
                goto Resume2;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles(34244992u, 4, thumb: true);
            // The helper receives the caller's R3 in R0 and the entry's address, not its value, in
            // R1.
            ctx.R0 = ctx.R3;
            uint tableBase = ctx.R4;
            uint entryOffset = ctx.R2;
            uint entryAddress = tableBase + entryOffset;
            ctx.N = (int)entryAddress < 0;
            ctx.Z = entryAddress == 0;
            ctx.C = entryAddress < tableBase;
            ctx.V = (int)((tableBase ^ entryAddress) & (entryOffset ^ entryAddress)) < 0;
            ctx.R1 = entryAddress;
            Scheduler.Cycles += CPUTiming.JumpCycles(34226548u, thumb: true);
            ctx.R14 = 34245005u;
            Recomp.PushActiveCall(34245004u);
            Funcs.FUN_020A4174(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt(34245004u))
            {
                return;
            }
        Resume1:
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244992u, 2, thumb: true);
            // The non-marker path returns 1, with N and Z set as by the move.
            uint found = 1u;
            ctx.N = (int)found < 0;
            ctx.Z = found == 0;
            ctx.R0 = found;
            uint stackTop = ctx.R13;
            uint address = stackTop;
            ctx.R4 = Memory.Read32(address);
            uint returnAddress = Memory.Read32(address + 4);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(address, 2, false);
            ctx.R13 = stackTop + 8;
            Scheduler.Cycles += CPUTiming.JumpCycles(returnAddress, (returnAddress & 1u) != 0);
            if ((returnAddress & 0xFFFFFFFEu) != returnTarget)
            {
                if ((returnAddress & 0xFFFFFFFEu) == 34245008u)
                {
                    goto Resume2;
                }
                // Here the in-function range runs from 34244982 through 34245015, 34 addresses.
                if ((returnAddress & 0xFFFFFFFEu) - 34244982u < 34u)
                {
                    throw Recomp.JumpError("FUN_020A8974", 34245006u, returnAddress);
                }
                uint link = ctx.R14;
                Recomp.IndirectJump(ctx, returnAddress);
                Recomp.TailJump(ctx, link, returnTarget);
            }
            // This return stops control from falling into the return-0 epilogue below.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((returnAddress & 1) << 5), 255);
            return;
        Resume2:
            uint emptyReturnAddress;
            // In the return-0 epilogue, a popped address equal to this path's own label reruns the
            // epilogue and pops another 8-byte frame. The loop ends by a match with the entry link
            // value, by an indirect jump followed by TailJump, or by a jump error for other
            // in-function addresses.
            while (true)
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles(34244992u, 2, thumb: true);
                uint notFound = 0u;
                ctx.N = (int)notFound < 0;
                ctx.Z = notFound == 0;
                ctx.R0 = notFound;
                uint emptyStackTop = ctx.R13;
                uint emptyAddress = emptyStackTop;
                ctx.R4 = Memory.Read32(emptyAddress);
                emptyReturnAddress = Memory.Read32(emptyAddress + 4);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(emptyAddress, 2, false);
                ctx.R13 = emptyStackTop + 8;
                Scheduler.Cycles += CPUTiming.JumpCycles(emptyReturnAddress, (emptyReturnAddress & 1u) != 0);
                if ((emptyReturnAddress & 0xFFFFFFFEu) != returnTarget)
                {
                    if ((emptyReturnAddress & 0xFFFFFFFEu) == 34245008u)
                    {
                        continue;
                    }
                    if ((emptyReturnAddress & 0xFFFFFFFEu) - 34244982u < 34u)
                    {
                        throw Recomp.JumpError("FUN_020A8974", 34245010u, emptyReturnAddress);
                    }
                    uint emptyLink = ctx.R14;
                    Recomp.IndirectJump(ctx, emptyReturnAddress);
                    Recomp.TailJump(ctx, emptyLink, returnTarget);
                }
                break;
            }
            // Same Thumb-bit update as the other exits, using the address popped on the last pass
            // of the loop.
            ctx.WriteCPSR(ctx.CPSR & 0xFFFFFFDFu | ((emptyReturnAddress & 1) << 5), 255);
        }
    }
}
