/*
 * Emulates a group of ARM9 Thumb routines against the shared RecompContext registers and the
 * emulated Memory, charging fetch, load and branch timing to Scheduler.Cycles and servicing due
 * events at each entry. The two larger routines share one frame pattern. They note the entry and
 * jump straight to a labelled resume point if one is pending. They push r4 and lr, do their work,
 * then pop the saved return address and branch on it. Calls are bracketed by PushActiveCall and
 * PopActiveCall, and after each call an unwind that TryResumeAt does not claim makes the routine
 * return at once. FUN_020A4F54 and FUN_020A4F60 only set r1 and tail-branch to one fixed target.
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
        /// Stores r1 at offset 4 and a fixed word at offset 0 of the block at r0, and calls
        /// FUN_0200DFC8 with four fixed arguments only when r1 is zero. If bit 27 of the word at
        /// offset 0 is then set, it increments the word at offset 4 of the block r1 points to, and
        /// it returns the r0 pointer in r0.
        /// </summary>
        public static void FUN_020A4EB0(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)34229936L);
            // This is the caller's return address with the Thumb bit cleared; the exit path
            // compares the popped lr with it to tell a normal return from any other branch.
            uint _retAddr = ctx.R14 & 4294967294U;
            // A resume skips the prologue, so the frame pushed by the earlier run must still be on
            // the emulated stack when the final pop reads r4 and lr.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume((uint)34229962L)) goto _after_startup_compare;
                if (Recomp.TakePendingResume((uint)34229980L)) goto _74;
            }
            // The block's fetch cost is added before the event check, so an event that falls due
            // within this block is serviced before any of its memory writes.
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34229920L, 7, true);    // code fetch
            Recomp.NoteBlock(ctx, (uint)34229936L);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34229936L);
            // push {r4, lr}
            uint _79 = ctx.R13;
            // The stack is full-descending: r4 goes to the lower word and lr to the one above it,
            // the order the epilogue pops them in. For example, sp 4096 stores r4 at 4088 and lr
            // at 4092, and leaves sp at 4088.
            uint _80 = _79 - 8U;
            Memory.Write32(_80, ctx.R4);
            Memory.Write32(_80 + 4U, ctx.R14);
            // Two consecutive word stores cost less than two separate ones, so the
            // sequential-access saving is taken back off the cycle count.
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_80, 2, true);
            ctx.R13 = _79 - 8U;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // This charges the literal-pool read that supplies the constant placed in r0.
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34229984L);
            ctx.R0 = (uint)134283264L;
            // str r1, [r4, #4]
            Memory.Write32(ctx.R4 + 4U, ctx.R1);
            // str r0, [r4]
            Memory.Write32(ctx.R4, ctx.R0);
            // cmp r1, #0
            uint _87 = ctx.R1;
            // Subtracting zero leaves r1 as it is, so Z is set only for r1 == 0, C is always set
            // and V is always clear.
            uint _88 = 0U;
            uint _89 = _87 - _88;
            ctx.Z = _89 == 0U;
            ctx.C = _87 >= _88;
            ctx.V = (int)((_87 ^ _88) & (_87 ^ _89)) < 0;
            // Any nonzero r1 skips the call; only r1 == 0 reaches FUN_0200DFC8.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34229962L, true);
                goto _after_startup_compare;
            }
            // This charges the rest of the fall-through fetches; each ReadWordCycles below pays
            // for one literal word loaded into r0, r1 or r2, while r3 comes from an immediate
            // move.
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34229920L, 1, true) + CPUTiming.FetchCycles((uint)34229952L, 5, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34229988L);
            ctx.R0 = (uint)34639888L;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34229992L);
            ctx.R1 = (uint)34639796L;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34229996L);
            ctx.R2 = (uint)34638634L;
            // mov r3, #0xf5
            uint _89b = (uint)245L;
            // An immediate move sets only N and Z, both clear for 245, and leaves C and V as the
            // compare set them.
            ctx.N = (int)_89b < 0;
            ctx.Z = _89b == 0U;
            ctx.R3 = _89b;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)33611720L, true);
            // The link is resume address 34229962 plus 1, so the callee comes back in Thumb state
            // to the code labelled _after_startup_compare.
            ctx.R14 = (uint)34229963L;
            // This call site is recorded at 34229962, the same address TakePendingResume checks to
            // jump to _after_startup_compare.
            Recomp.PushActiveCall((uint)34229962L);
            Funcs.FUN_0200DFC8(ctx);
            Recomp.PopActiveCall();
            // If an unwind passes through and TryResumeAt does not claim this site, the routine
            // returns without its epilogue, and the pushed frame stays on the emulated stack.
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34229962L)) return;
        _after_startup_compare:;
            // ldr r1, [r4]
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34229952L, 5, true);
            ctx.R0 = 2U;
            ctx.R1 = Loads.Word(ctx.R4);
            // lsl r0, r0, #0x1a
            ctx.R0 = ctx.R0 << 26;
            // r0 is 2 << 26 = 134217728, so only bit 27 decides Z. The word stored at offset 0 was
            // 134283264, which has that bit (134283264 - 134217728 = 65536). The increment
            // therefore runs unless FUN_0200DFC8 changed that word.
            uint _90 = ctx.R0 & ctx.R1;
            ctx.Z = _90 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34229980L, true);
                goto _74;
            }
            // This is a read-modify-write of the counter at offset 4 of the block whose address is
            // kept at offset 4, with no limit: 4294967295 wraps to 0.
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34229952L, 4, true);
            // ldr r1, [r4, #4]
            ctx.R1 = Loads.Word(ctx.R4 + 4U);
            // ldr r0, [r1, #4]
            ctx.R0 = Loads.Word(ctx.R1 + 4U);
            // add r0, #1
            ctx.R0 = ctx.R0 + 1U;
            // str r0, [r1, #4]
            Memory.Write32(ctx.R1 + 4U, ctx.R0);
        // Each pass of the epilogue loop returns r4 in r0, pops the saved r4 and return address,
        // and branches on that address. It repeats only when the address is this label's own
        // resume point, 34229980.
        _74:;
            uint _98;
            uint _99;
            do
            {
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)34229952L, 2, true);
                uint _92 = ctx.R4;
                uint _93 = 0U;
                // Adding zero copies r4 into r0 and sets flags: N and Z come from the value, and C
                // and V always end up clear.
                uint _0 = _92 + _93;
                ctx.N = (int)_0 < 0;
                ctx.Z = _0 == 0U;
                ctx.C = _0 < _92;
                ctx.V = (int)((_92 ^ _0) & (_93 ^ _0)) < 0;
                ctx.R0 = _0;
                // pop {r4}
                // pop {r1}
                uint _94 = ctx.R13;
                uint _95 = _94;
                // The loads read from the current sp in push order, then sp moves up 8, undoing
                // the prologue.
                ctx.R4 = Memory.Read32(_95);
                _98 = Memory.Read32(_95 + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_95, 2, false);
                ctx.R13 = _94 + 8U;
                // bx r1
                Scheduler.Cycles += CPUTiming.JumpCycles(_98, (_98 & 1U) != 0U);
                // Tail return (indirect) to caller.
                if ((_98 & 0xFFFFFFFEU) == _retAddr) goto _return;
                // A return address equal to resume point 34229962 re-enters at
                // _after_startup_compare instead of leaving the routine.
                _99 = _98 & 0xFFFFFFFEU;
                if (_99 == (uint)34229962L) goto _after_startup_compare;
            }
            while (_99 == (uint)34229980L);
            // The unsigned subtraction makes this a range test for 34229938 to 34229999, so an
            // address inside the routine that is no landing point raises JumpError. For example,
            // 34229950 - 34229938 = 12 < 62 throws, while addresses below 34229938 wrap to large
            // values and pass.
            if ((_98 & 0xFFFFFFFEU) - 34229938U < 62U) throw Recomp.JumpError("FUN_020A4EB0", (uint)34229982L, _98);
            // lr is captured before IndirectJump runs, and TailJump is given that value together
            // with this routine's own return address.
            uint _regTailLink = ctx.R14;
            Recomp.IndirectJump(ctx, _98);
            Recomp.TailJump(ctx, _regTailLink, _retAddr);
        _return:;
            // CPSR bit 5, the Thumb bit, is set from the low bit of the return address, and the
            // 0xFF mask limits the write to the low byte. For example, a return address of
            // 34229963 sets it.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_98 & 1U) << 5, 0xFF);
        }

        /// <summary>
        /// r1 is a signed index into the block at r0. A non-negative r1 has the word at offset 40
        /// added and 1 taken off, then goes to FUN_020B0034; a negative r1 goes to FUN_020B0028
        /// unchanged. The first word at the returned pointer picks what follows: 134217792 runs
        /// FUN_020A4678 and FUN_020A48D4 on the pointer at its offset 4 and returns 0. 167772192
        /// passes that pointer to FUN_020AC54C and returns 0. Any other value calls FUN_020A5B64 on
        /// the original block and returns what that call leaves in r0.
        /// </summary>
        public static void FUN_020A4EF0(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)34230000L);
            uint _retAddr = ctx.R14 & 4294967294U;
            // There are ten resume points: six follow a call and four are branch targets, so an
            // unwind can re-enter the routine at any of them.
            if (Recomp.HasPendingResume)
            {
                if (Recomp.TakePendingResume((uint)34230018L)) goto _after_call_7938;
                if (Recomp.TakePendingResume((uint)34230020L)) goto _69;
                if (Recomp.TakePendingResume((uint)34230024L)) goto _after_call_7730;
                if (Recomp.TakePendingResume((uint)34230044L)) goto _after_call_8028;
                if (Recomp.TakePendingResume((uint)34230046L)) goto _address_1879434975;
                if (Recomp.TakePendingResume((uint)34230060L)) goto _after_call_7768;
                if (Recomp.TakePendingResume((uint)34230066L)) goto _after_call_8344;
                if (Recomp.TakePendingResume((uint)34230068L)) goto _70;
                if (Recomp.TakePendingResume((uint)34230076L)) goto _after_call_9062;
                if (Recomp.TakePendingResume((uint)34230078L)) goto _address_1879435124;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34229984L, 4, true);    // code fetch
            Recomp.NoteBlock(ctx, (uint)34230000L);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34230000L);
            // push {r4, lr}
            uint _78 = ctx.R13;
            uint _79 = _78 - 8U;
            Memory.Write32(_79, ctx.R4);
            Memory.Write32(_79 + 4U, ctx.R14);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_79, 2, true);
            ctx.R13 = _78 - 8U;
            // mov r4, r0
            ctx.R4 = ctx.R0;
            // cmp r1, #0
            uint _80 = ctx.R1;
            uint _81 = 0U;
            uint _82 = _80 - _81;
            ctx.N = (int)_82 < 0;
            ctx.Z = _82 == 0U;
            ctx.C = _80 >= _81;
            ctx.V = (int)((_80 ^ _81) & (_80 ^ _82)) < 0;
            // N != V is the signed less-than test, so r1 from 2147483648 to 4294967295 takes the
            // FUN_020B0028 path, while zero and positive values go on.
            if (ctx.N != ctx.V)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34230020L, true);
                goto _69;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34229984L, 4, true) + CPUTiming.FetchCycles((uint)34230016L, 1, true);
            // ldr r2, [r4, #0x28]
            ctx.R2 = Loads.Word(ctx.R4 + 40U);
            // add r1, r1, r2
            ctx.R1 = ctx.R1 + ctx.R2;
            // sub r1, #1
            uint _83 = ctx.R1;
            uint _84 = 1U;
            // For example, r1 = 3 with 10 at offset 40 gives 3 + 10 - 1 = 12. The subtraction sets
            // flags, but only the registers reach the callee.
            uint _85 = _83 - _84;
            ctx.N = (int)_85 < 0;
            ctx.Z = _85 == 0U;
            ctx.C = _83 >= _84;
            ctx.V = (int)((_83 ^ _84) & (_83 ^ _85)) < 0;
            ctx.R1 = _85;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34275380L, true);
            ctx.R14 = (uint)34230019L;
            Recomp.PushActiveCall((uint)34230018L);
            Funcs.FUN_020B0034(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34230018L)) return;
        _after_call_7938:;
            // The FUN_020B0034 path rejoins at _after_call_7730, where the r0 that call returned
            // is used as a pointer.
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230016L, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34230024L, true);
            goto _after_call_7730;
        _69:;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230016L, 2, true);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34275368L, true);
            ctx.R14 = (uint)34230025L;
            Recomp.PushActiveCall((uint)34230024L);
            Funcs.FUN_020B0028(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34230024L)) return;
        _after_call_7730:;
            // ldr r2, [r0]
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230016L, 4, true);
            // r0 is whatever the preceding call left, and its first word is compared with two
            // fixed values by plain equality.
            ctx.R2 = Loads.Word(ctx.R0);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34230084L);
            ctx.R1 = (uint)134217792L;
            // This comparison updates only Z; N, C and V keep their previous values.
            uint _86 = ctx.R2 - ctx.R1;
            ctx.Z = _86 == 0U;
            if (ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34230046L, true);
                goto _address_1879434975;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230016L, 3, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34230088L);
            ctx.R1 = (uint)167772192L;
            // cmp r2, r1
            uint _87 = ctx.R2;
            uint _88 = ctx.R1;
            uint _89 = _87 - _88;
            ctx.N = (int)_89 < 0;
            ctx.Z = _89 == 0U;
            ctx.C = _87 >= _88;
            ctx.V = (int)((_87 ^ _88) & (_87 ^ _89)) < 0;
            // When neither value matches, control goes to _70 with the original block still in r4.
            if (!ctx.Z)
            {
                Scheduler.Cycles += CPUTiming.JumpCycles((uint)34230068L, true);
                goto _70;
            }
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230016L, 3, true);
            // ldr r0, [r0, #4]
            ctx.R0 = Loads.Word(ctx.R0 + 4U);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34260300L, true);
            ctx.R14 = (uint)34230045L;
            Recomp.PushActiveCall((uint)34230044L);
            Funcs.FUN_020AC54C(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34230044L)) return;
        _after_call_8028:;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230016L, 1, true);
            // Both the FUN_020AC54C path and the FUN_020A48D4 path end at _address_1879435124,
            // which sets r0 to 0, so the callees' r0 results are dropped.
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34230078L, true);
            goto _address_1879435124;
        _address_1879434975:;
            // ldr r4, [r0, #4]
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230016L, 1, true) + CPUTiming.FetchCycles((uint)34230048L, 6, true);
            // r4 now holds the pointer from offset 4 past FUN_020A4678 and becomes r0 for
            // FUN_020A48D4; the caller's r4 is still in the frame and is restored on the pop.
            ctx.R4 = Loads.Word(ctx.R0 + 4U);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34230092L);
            ctx.R2 = (uint)35288568L;
            // mov r0, r4
            ctx.R0 = ctx.R4;
            // add r0, #0x18
            uint _0 = ctx.R0;
            uint _1 = 24U;
            // For example, pointer 4096 gives r0 = 4120, which FUN_020A4678 receives with r1 = 0
            // and a fixed word in r2.
            uint _2 = _0 + _1;
            ctx.C = _2 < _0;
            ctx.V = (int)((_0 ^ _2) & (_1 ^ _2)) < 0;
            ctx.R0 = _2;
            // mov r1, #0
            uint _3 = 0U;
            ctx.N = (int)_3 < 0;
            ctx.Z = _3 == 0U;
            ctx.R1 = _3;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34227832L, true);
            ctx.R14 = (uint)34230061L;
            Recomp.PushActiveCall((uint)34230060L);
            Funcs.FUN_020A4678(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34230060L)) return;
        _after_call_7768:;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230048L, 3, true);
            uint _4 = ctx.R4;
            uint _5 = 0U;
            uint _6 = _4 + _5;
            ctx.N = (int)_6 < 0;
            ctx.Z = _6 == 0U;
            ctx.C = _6 < _4;
            ctx.V = (int)((_4 ^ _6) & (_5 ^ _6)) < 0;
            ctx.R0 = _6;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34228436L, true);
            ctx.R14 = (uint)34230067L;
            Recomp.PushActiveCall((uint)34230066L);
            Funcs.FUN_020A48D4(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34230066L)) return;
        _after_call_8344:;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230048L, 1, true);
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34230078L, true);
            goto _address_1879435124;
        _70:;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230048L, 4, true);
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34230096L);
            // FUN_020A5B64 gets a fixed word in r1 and the original block in r0, and the r0 it
            // leaves becomes this routine's result.
            ctx.R1 = (uint)34639026L;
            uint _7 = ctx.R4;
            uint _8 = 0U;
            uint _9 = _7 + _8;
            ctx.N = (int)_9 < 0;
            ctx.Z = _9 == 0U;
            ctx.C = _9 < _7;
            ctx.V = (int)((_7 ^ _9) & (_8 ^ _9)) < 0;
            ctx.R0 = _9;
            Scheduler.Cycles += CPUTiming.JumpCycles((uint)34233188L, true);
            ctx.R14 = (uint)34230077L;
            Recomp.PushActiveCall((uint)34230076L);
            Funcs.FUN_020A5B64(ctx);
            Recomp.PopActiveCall();
            if (Recomp.IsUnwinding && !Recomp.TryResumeAt((uint)34230076L)) return;
        _after_call_9062:;
            // pop {r4}
            // pop {r1}
            Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)34230048L, 1, true);
            uint _10 = ctx.R13;
            uint _11 = _10;
            ctx.R4 = Memory.Read32(_11);
            uint _125 = Memory.Read32(_11 + 4U);
            Scheduler.Cycles -= CPUTiming.SequentialSaving(_11, 2, false);
            ctx.R13 = _10 + 8U;
            // bx r1
            Scheduler.Cycles += CPUTiming.JumpCycles(_125, (_125 & 1U) != 0U);
            // A popped address equal to the caller's link returns normally; any other address is
            // dispatched below.
            if ((_125 & 0xFFFFFFFEU) != _retAddr)
            {
                uint _126 = _125 & 0xFFFFFFFEU;
                // The known landing points are split around 34230024 into two switches, and a
                // match continues inside the routine.
                if (_126 <= (uint)34230024L)
                {
                    switch (_126)
                    {
                    case (uint)34230020L:
                        goto _69;
                    case (uint)34230024L:
                        goto _after_call_7730;
                    }
                }
                else
                {
                    switch (_126)
                    {
                    case (uint)34230046L:
                        goto _address_1879434975;
                    case (uint)34230068L:
                        goto _70;
                    case (uint)34230078L:
                        goto _address_1879435124;
                    }
                }
                // An address from 34230002 to 34230099 that matched no landing point throws; the
                // two exits pass different second arguments, 34230076 here and 34230080 below.
                if ((_125 & 0xFFFFFFFEU) - 34230002U < 98U) throw Recomp.JumpError("FUN_020A4EF0", (uint)34230076L, _125);
                uint _regTailLink = ctx.R14;
                Recomp.IndirectJump(ctx, _125);
                Recomp.TailJump(ctx, _regTailLink, _retAddr);
            }
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_125 & 1U) << 5, 0xFF);
            // This return keeps the FUN_020A5B64 exit from falling into the block that zeroes r0.
            return;
        // This is the shared exit for the paths that return 0, and a popped address equal to its
        // own resume point, 34230078, runs the loop again.
        _address_1879435124:;
            uint _15;
            uint _142;
            do
            {
                // mov r0, #0
                Scheduler.Cycles += 1 + CPUTiming.FetchCycles((uint)34230048L, 1, true) + CPUTiming.FetchCycles((uint)34230080L, 1, true);
                uint _12 = 0U;
                ctx.N = (int)_12 < 0;
                ctx.Z = _12 == 0U;
                ctx.R0 = _12;
                // pop {r4}
                // pop {r1}
                uint _13 = ctx.R13;
                uint _14 = _13;
                ctx.R4 = Memory.Read32(_14);
                _15 = Memory.Read32(_14 + 4U);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_14, 2, false);
                ctx.R13 = _13 + 8U;
                // bx r1
                Scheduler.Cycles += CPUTiming.JumpCycles(_15, (_15 & 1U) != 0U);
                // Tail return (indirect) to caller.
                if ((_15 & 0xFFFFFFFEU) == _retAddr) goto _return;
                _142 = _15 & 0xFFFFFFFEU;
                if (_142 <= (uint)34230024L)
                {
                    switch (_142)
                    {
                    case (uint)34230020L:
                        goto _69;
                    case (uint)34230024L:
                        goto _after_call_7730;
                    }
                    // An address at or below 34230024 that matched neither case leaves the loop
                    // for the range check without testing the upper labels.
                    break;
                }
                switch (_142)
                {
                case (uint)34230046L:
                    goto _address_1879434975;
                case (uint)34230068L:
                    goto _70;
                }
            }
            while (_142 == (uint)34230078L);
            if ((_15 & 0xFFFFFFFEU) - 34230002U < 98U) throw Recomp.JumpError("FUN_020A4EF0", (uint)34230080L, _15);
            uint _regTailLink_1 = ctx.R14;
            Recomp.IndirectJump(ctx, _15);
            Recomp.TailJump(ctx, _regTailLink_1, _retAddr);
        _return:;
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (_15 & 1U) << 5, 0xFF);
        }

        /// <summary>
        /// Sets r1 to r0 + 48 and tail-branches to the fixed address in r3, leaving r0 and lr
        /// unchanged so the target returns straight to this routine's caller. For example, r0 =
        /// 4096 gives r1 = 4144.
        /// </summary>
        public static void FUN_020A4F54(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)34230100L);
            uint _retAddr = ctx.R14 & 4294967294U;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230080L, 4, true);    // code fetch
            Recomp.NoteBlock(ctx, (uint)34230100L);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34230100L);
            // mov r1, r0
            ctx.R1 = ctx.R0;
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34230108L);
            // 34275337 is odd, so the branch below is timed and taken as a Thumb-state branch.
            ctx.R3 = (uint)34275337L;
            // add r1, #0x30
            uint _93 = ctx.R1;
            uint _94 = 48U;
            uint _95 = _93 + _94;
            ctx.N = (int)_95 < 0;
            ctx.Z = _95 == 0U;
            ctx.C = _95 < _93;
            ctx.V = (int)((_93 ^ _95) & (_94 ^ _95)) < 0;
            ctx.R1 = _95;
            // bx r3
            uint _3 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_3, (_3 & 1U) != 0U);
            // Tail return (indirect) to caller.
            if ((_3 & 0xFFFFFFFEU) == _retAddr) goto _return;
            // Targets from 34230102 to 34230111 lie inside this short routine and raise JumpError.
            if ((_3 & 0xFFFFFFFEU) - 34230102U < 10U) throw Recomp.JumpError("FUN_020A4F54", (uint)34230106L, _3);
            uint _regTailLink = ctx.R14;
            Recomp.IndirectJump(ctx, _3);
            Recomp.TailJump(ctx, _regTailLink, _retAddr);
        _return:;
            // Nothing was popped here, so the Thumb bit comes from the low bit of lr instead.
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
        }

        /// <summary>
        /// Reads the pointer at offset 140 of r0, adds 44 to it for r1, and tail-branches to the
        /// same fixed target as FUN_020A4F54 with r0 and lr unchanged.
        /// </summary>
        public static void FUN_020A4F60(RecompContext ctx)
        {
            Recomp.NoteEntry((uint)34230112L);
            uint _retAddr = ctx.R14 & 4294967294U;
            Scheduler.Cycles += CPUTiming.FetchCycles((uint)34230112L, 6, true);    // code fetch
            Recomp.NoteBlock(ctx, (uint)34230112L);
            if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, (uint)34230112L);
            // mov r1, r0
            ctx.R1 = ctx.R0;
            // add r1, #0x8c
            ctx.R1 = ctx.R1 + 140U;
            // ldr r1, [r1]
            ctx.R1 = Loads.Word(ctx.R1);
            // For example, r0 = 4096 reads the word at 4236, and if that word is 8192, r1 becomes
            // 8236.
            Scheduler.Cycles += CPUTiming.ReadWordCycles((uint)34230124L);
            ctx.R3 = (uint)34275337L;
            uint _93 = ctx.R1;
            uint _94 = 44U;
            // The add sets N, Z, C and V, but the branch that follows tests none of them.
            uint _95 = _93 + _94;
            ctx.N = (int)_95 < 0;
            ctx.Z = _95 == 0U;
            ctx.C = _95 < _93;
            ctx.V = (int)((_93 ^ _95) & (_94 ^ _95)) < 0;
            ctx.R1 = _95;
            // bx r3
            uint _3 = ctx.R3;
            Scheduler.Cycles += CPUTiming.JumpCycles(_3, (_3 & 1U) != 0U);
            // Tail return (indirect) to caller.
            if ((_3 & 0xFFFFFFFEU) == _retAddr) goto _return;
            // Targets from 34230114 to 34230127 fall inside this routine and raise JumpError; any
            // other target goes on to IndirectJump.
            if ((_3 & 0xFFFFFFFEU) - 34230114U < 14U) throw Recomp.JumpError("FUN_020A4F60", (uint)34230122L, _3);
            uint _regTailLink = ctx.R14;
            Recomp.IndirectJump(ctx, _3);
            Recomp.TailJump(ctx, _regTailLink, _retAddr);
        _return:;
            ctx.WriteCPSR(ctx.CPSR & ~0x20U | (ctx.R14 & 1U) << 5, 0xFF);
        }
    }
}
