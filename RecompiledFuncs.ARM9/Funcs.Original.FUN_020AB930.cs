/*
 * Runs the ARM9 Thumb routine at 34257200 as a loop over basic blocks: `block` holds the guest
 * address of the next block, and each pass of the switch runs one block until a block yields 0.
 * The routine first saves r4 and r14. It then reads the word at r0 and walks a signed binary
 * search over ten constants. An exact match calls a function pointer reached through r0 and then
 * pops r4 and pc; no match pops at once. The local functions share `ctx` and `resumeR14`:
 * `Compare` sets the flags the branches read, `CallHandler` makes the call, and `PopReturn` ends
 * every path.
 */
using System;
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9;

public static partial class Funcs
{
    public static partial class Original
    {
        public static void FUN_020AB930(RecompContext ctx)
        {
            Recomp.NoteEntry(34257200u);
            // The caller's return address with the Thumb bit cleared, taken before anything runs.
            // `PopReturn` treats a popped pc equal to it as a normal return to the caller.
            uint resumeR14 = ctx.R14 & 0xFFFFFFFEu;
            uint block = 34257200u;
            // With a resume pending, the loop starts at the first listed address that
            // `TakePendingResume` accepts. If none is accepted, it starts at the entry block as
            // usual.
            if (Recomp.HasPendingResume)
            {
                // Holds the same 26 addresses as `IsBlock`, in ascending order, so the lowest
                // accepted address wins.
                ReadOnlySpan<uint> resumePoints = new uint[]
                {
                    34257228u, 34257238u, 34257246u, 34257264u, 34257272u, 34257288u,
                    34257296u, 34257304u, 34257306u, 34257314u, 34257316u, 34257324u,
                    34257326u, 34257334u, 34257336u, 34257344u, 34257346u, 34257354u,
                    34257356u, 34257364u, 34257366u, 34257374u, 34257376u, 34257384u,
                    34257386u, 34257394u,
                };
                foreach (uint resumePoint in resumePoints)
                {
                    if (Recomp.TakePendingResume(resumePoint))
                    {
                        block = resumePoint;
                        break;
                    }
                }
            }

            // True only for the switch labels other than the entry 34257200. `PopReturn` uses it
            // to turn a popped pc inside this routine into a local jump.
            static bool IsBlock(uint address) => address is
                34257228u or 34257238u or 34257246u or 34257264u or 34257272u or 34257288u or
                34257296u or 34257304u or 34257306u or 34257314u or 34257316u or 34257324u or
                34257326u or 34257334u or 34257336u or 34257344u or 34257346u or 34257354u or
                34257356u or 34257364u or 34257366u or 34257374u or 34257376u or 34257384u or
                34257386u or 34257394u;

            // Charges the branch cost for the target and returns it, so a case can write `block =
            // Jump(x)` and break.
            static uint Jump(uint target)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles(target, true);
                return target;
            }

            // Sets N, Z, C and V as an ARM compare of left minus right does. Example:
            // `Compare(0x8000040, 0x8001000)` wraps to 0xFFFFF040, so N is set and Z is clear. C
            // is clear because left is below right unsigned, and V is clear because both operands
            // share a sign. The signed greater-than test `!Z && N == V` is therefore false.
            void Compare(uint left, uint right)
            {
                uint result = left - right;
                ctx.N = (int)result < 0;
                ctx.Z = result == 0;
                ctx.C = left >= right;
                // Overflow only when the operands differ in sign and the result's sign differs
                // from left's.
                ctx.V = (((left ^ right) & (left ^ result)) >> 31) != 0;
            }

            // Makes the call taken on an exact match. r0 becomes the word at r0+4, r2 the word at
            // that address, then the word 12 bytes past it, and that routine runs with r14 set to
            // `returnAddress` with bit 0 set. Returns false only during an unwind that
            // `TryResumeAt` refuses; callers then return from this method at once.
            bool CallHandler(uint returnAddress)
            {
                ctx.R0 = Loads.Word(ctx.R0 + 4u);
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R2 = Loads.Word(ctx.R2 + 12u);
                uint callTarget = ctx.R2;
                ctx.R14 = returnAddress | 1u;
                Scheduler.Cycles += CPUTiming.JumpCycles(callTarget, (callTarget & 1u) != 0);
                ctx.R14 = returnAddress | 1u;
                // The callee works on the same `ctx`, so its register and flag changes carry into
                // the pop block that follows.
                Recomp.LookupFunc(callTarget).Invoke(ctx);
                return !Recomp.IsUnwinding || Recomp.TryResumeAt(returnAddress);
            }

            // Pops r4 and the return address; yields the next local block, or 0 when the function has returned.
            uint PopReturn(uint fetchBase, uint site)
            {
                Scheduler.Cycles += 1;
                Scheduler.Cycles += CPUTiming.FetchCycles(fetchBase, 1, true);
                uint sp = ctx.R13;
                // Reads back the pair the entry block stored: r4 from sp and the saved r14 from
                // sp+4, then drops the 8-byte frame.
                ctx.R4 = Memory.Read32(sp + 0u);
                uint pcL = Memory.Read32(sp + 4u);
                // The two stack reads are sequential, so part of their cost is given back.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(sp, 2, false);
                ctx.R13 = sp + 0x8u;
                Scheduler.Cycles += CPUTiming.JumpCycles(pcL, (pcL & 1u) != 0);
                //TAIL (indirect, via r14)
                uint target = pcL & ~1u;
                // A pc equal to the caller's return address from entry is a plain return. Anything
                // else is treated as a branch.
                if (target != resumeR14)
                {
                    if (IsBlock(target))
                    {
                        return target;
                    }
                    // Unsigned range test that holds for 34257202 through 34257427, the code after
                    // the entry plus the literal words read up to 34257424. Lower addresses wrap
                    // and fail it. For example, 34257200 gives 0xFFFFFFFE, so a pop to the entry
                    // goes to `IndirectJump` rather than an error.
                    if (target - 34257202u < 226u)
                    {
                        // A target inside the routine that is not a block label cannot be
                        // continued here.
                        throw Recomp.JumpError("FUN_020AB930", site, pcL);
                    }
                    // `retR` keeps r14 as it was before `IndirectJump` runs, and `TailJump`
                    // receives it together with `resumeR14`.
                    uint retR = ctx.R14;
                    Recomp.IndirectJump(ctx, pcL);
                    Recomp.TailJump(ctx, retR, resumeR14);
                }
                // CPSR bit 5 is the Thumb state bit and is taken from bit 0 of the return address.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | ((pcL & 1u) << 5), 255);
                // 0 tells the main loop to return.
                return 0;
            }

            // Each case either sets `block` and breaks, returns directly after a refused resume,
            // or gets 0 from `PopReturn`.
            while (true)
            {
                switch (block)
                {
                    case 34257200u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257184u, 5, true);
                        Recomp.NoteBlock(ctx, 34257200u);
                        // Pending events are handled only here, at the entry before the push;
                        // later blocks run without an event check.
                        if (Scheduler.Cycles >= Scheduler.NextEvent)
                        {
                            Recomp.HandleEvents(ctx, 34257200u);
                        }
                        // Pushes r4 at sp-8 and r14 at sp-4, then moves sp down by 8; `PopReturn`
                        // undoes exactly this layout.
                        uint sp184 = ctx.R13;
                        uint sp184u = sp184 - 0x8u;
                        Memory.Write32(sp184u + 0u, ctx.R4);
                        Memory.Write32(sp184u + 4u, ctx.R14);
                        Scheduler.Cycles -= CPUTiming.SequentialSaving(sp184u, 2, true);
                        ctx.R13 = sp184 - 0x8u;
                        // r2 keeps the word at r0 for every comparison below, and r0 stays as it
                        // is until `CallHandler` reads it.
                        ctx.R2 = Loads.Word(ctx.R0);
                        // Charges the read of the literal word at 34257396 that the constant comes
                        // from.
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34257396u);
                        ctx.R3 = 0x8001000u;
                        // Root of the search: signed greater goes to the upper subtree at
                        // 34257246.
                        Compare(ctx.R2, ctx.R3);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            block = Jump(34257246u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257184u, 1, true);
                        // After a not-greater result, N == V can only mean equality, so the value
                        // is exactly 0x8001000.
                        if (ctx.N == ctx.V)
                        {
                            block = Jump(34257356u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257184u, 2, true) + CPUTiming.FetchCycles(34257216u, 1, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34257400u);
                        ctx.R3 = 0x8000100u;
                        Compare(ctx.R2, ctx.R3);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            block = Jump(34257228u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257216u, 1, true);
                        // Same reasoning: equality with 0x8000100 goes to its handler.
                        if (ctx.N == ctx.V)
                        {
                            block = Jump(34257326u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257216u, 3, true);
                        // 0x8000100 - 0xC0 gives 0x8000040, tested for equality only.
                        ctx.R3 = ctx.R3 - 0xC0u;
                        Compare(ctx.R2, ctx.R3);
                        if (ctx.Z)
                        {
                            block = Jump(34257306u);
                            break;
                        }
                        // No constant on this path matched: restore r4 and return.
                        block = PopReturn(34257216u, 34257226u);
                        break;

                    // Values above 0x8000100 and below 0x8001000.
                    case 34257228u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257216u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34257404u);
                        ctx.R3 = 0x8000200u;
                        Compare(ctx.R2, ctx.R3);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            block = Jump(34257238u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257216u, 1, true);
                        if (ctx.Z)
                        {
                            block = Jump(34257336u);
                            break;
                        }
                        block = PopReturn(34257216u, 34257236u);
                        break;

                    // Values above 0x8000200 and below 0x8001000; only 0x8000400 leads to a call.
                    case 34257238u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257216u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34257408u);
                        ctx.R3 = 0x8000400u;
                        Compare(ctx.R2, ctx.R3);
                        if (ctx.Z)
                        {
                            block = Jump(34257346u);
                            break;
                        }
                        block = PopReturn(34257216u, 34257244u);
                        break;

                    // Values above 0x8001000. r4 serves as scratch here and gets its saved value
                    // back from `PopReturn`.
                    case 34257246u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257216u, 1, true) + CPUTiming.FetchCycles(34257248u, 2, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34257412u);
                        ctx.R4 = 0xA000020u;
                        Compare(ctx.R2, ctx.R4);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            block = Jump(34257272u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257248u, 1, true);
                        if (ctx.N == ctx.V)
                        {
                            block = Jump(34257296u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257248u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34257416u);
                        ctx.R3 = 0x8004000u;
                        Compare(ctx.R2, ctx.R3);
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            block = Jump(34257264u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257248u, 1, true);
                        if (ctx.Z)
                        {
                            block = Jump(34257366u);
                            break;
                        }
                        block = PopReturn(34257248u, 34257262u);
                        break;

                    // Values above 0x8004000 and below 0xA000020; only 0x8020000 leads to a call.
                    case 34257264u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257248u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34257420u);
                        ctx.R3 = 0x8020000u;
                        Compare(ctx.R2, ctx.R3);
                        if (ctx.Z)
                        {
                            block = Jump(34257386u);
                            break;
                        }
                        block = PopReturn(34257248u, 34257270u);
                        break;

                    // Values above 0xA000020, where r3 becomes 0xA000020 + 0x60 = 0xA000080.
                    case 34257272u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257248u, 4, true);
                        ctx.R3 = ctx.R4;
                        ctx.R3 = ctx.R3 + 0x60u;
                        {
                            // This subtract sets N, Z and V in place, and the branch after it
                            // reads only those three.
                            uint subA = ctx.R2;
                            uint subB = ctx.R3;
                            uint subR = subA - subB;
                            ctx.N = (int)subR < 0;
                            ctx.Z = subR == 0;
                            ctx.V = (((subA ^ subB) & (subA ^ subR)) >> 31) != 0;
                        }
                        if (!ctx.Z && ctx.N == ctx.V)
                        {
                            block = Jump(34257288u);
                            break;
                        }
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257280u, 3, true);
                        // r4 also becomes 0xA000080, so this compare repeats the previous one and
                        // is used only for equality.
                        ctx.R4 = ctx.R4 + 0x60u;
                        Compare(ctx.R2, ctx.R4);
                        if (ctx.Z)
                        {
                            block = Jump(34257316u);
                            break;
                        }
                        block = PopReturn(34257280u, 34257286u);
                        break;

                    // Values above 0xA000080; only 0xA008000 leads to a call.
                    case 34257288u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257280u, 3, true);
                        Scheduler.Cycles += CPUTiming.ReadWordCycles(34257424u);
                        ctx.R3 = 0xA008000u;
                        Compare(ctx.R2, ctx.R3);
                        if (ctx.Z)
                        {
                            block = Jump(34257376u);
                            break;
                        }
                        block = PopReturn(34257280u, 34257294u);
                        break;

                    // Handler for 0xA000020. The pop is a separate case at the return address, so
                    // a resume can land there directly.
                    case 34257296u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257280u, 4, true);
                        // A refused resume during an unwind returns from the method without
                        // running the pop.
                        if (!CallHandler(34257304u))
                        {
                            return;
                        }
                        block = 34257304u;
                        break;

                    case 34257304u:
                        block = PopReturn(34257280u, 34257304u);
                        break;

                    // Handler for 0x8000040.
                    case 34257306u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257280u, 3, true) + CPUTiming.FetchCycles(34257312u, 1, true);
                        if (!CallHandler(34257314u))
                        {
                            return;
                        }
                        block = 34257314u;
                        break;

                    case 34257314u:
                        block = PopReturn(34257312u, 34257314u);
                        break;

                    // Handler for 0xA000080.
                    case 34257316u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257312u, 4, true);
                        if (!CallHandler(34257324u))
                        {
                            return;
                        }
                        block = 34257324u;
                        break;

                    case 34257324u:
                        block = PopReturn(34257312u, 34257324u);
                        break;

                    // Handler for 0x8000100.
                    case 34257326u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257312u, 4, true);
                        if (!CallHandler(34257334u))
                        {
                            return;
                        }
                        block = 34257334u;
                        break;

                    case 34257334u:
                        block = PopReturn(34257312u, 34257334u);
                        break;

                    // Handler for 0x8000200.
                    case 34257336u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257312u, 4, true);
                        if (!CallHandler(34257344u))
                        {
                            return;
                        }
                        block = 34257344u;
                        break;

                    case 34257344u:
                        block = PopReturn(34257344u, 34257344u);
                        break;

                    // Handler for 0x8000400.
                    case 34257346u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257344u, 4, true);
                        if (!CallHandler(34257354u))
                        {
                            return;
                        }
                        block = 34257354u;
                        break;

                    case 34257354u:
                        block = PopReturn(34257344u, 34257354u);
                        break;

                    // Handler for 0x8001000.
                    case 34257356u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257344u, 4, true);
                        if (!CallHandler(34257364u))
                        {
                            return;
                        }
                        block = 34257364u;
                        break;

                    case 34257364u:
                        block = PopReturn(34257344u, 34257364u);
                        break;

                    // Handler for 0x8004000.
                    case 34257366u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257344u, 4, true);
                        if (!CallHandler(34257374u))
                        {
                            return;
                        }
                        block = 34257374u;
                        break;

                    case 34257374u:
                        block = PopReturn(34257344u, 34257374u);
                        break;

                    // Handler for 0xA008000.
                    case 34257376u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257376u, 4, true);
                        if (!CallHandler(34257384u))
                        {
                            return;
                        }
                        block = 34257384u;
                        break;

                    case 34257384u:
                        block = PopReturn(34257376u, 34257384u);
                        break;

                    // Handler for 0x8020000, the last block; its pop case follows.
                    case 34257386u:
                        Scheduler.Cycles += CPUTiming.FetchCycles(34257376u, 4, true);
                        if (!CallHandler(34257394u))
                        {
                            return;
                        }
                        block = 34257394u;
                        break;

                    case 34257394u:
                        block = PopReturn(34257376u, 34257394u);
                        break;
                }
                // Only `PopReturn` yields 0; every other case sets `block` to a label the switch
                // handles.
                if (block == 0)
                {
                    return;
                }
            }
        }
    }
}
