/*
 * Runs the Thumb routine at guest address 0x0205d920 against the registers in ctx, adding the
 * cycles of each block and call to Scheduler.Cycles as it goes. Inputs are a record in R0, an
 * optional pointer in R1 (zero skips every call that takes it), an object in R2, an object in R3,
 * and two stack arguments: an object and a halfword. It rewrites flag bits and the halfword at +2
 * of the R0 record and passes a three-word local at sp+16 through several helpers. It then calls
 * methods from the tables of the R2, R3 and stack objects. Each call records a resume point, so an
 * unwinding run can return early and later re-enter here through the pending-resume dispatch.
 */
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9
{
    public static partial class Funcs
    {
        public static partial class Original
        {
            /// <summary>
            /// Original: 0x0205d920 (ARM9)
            /// </summary>
            public static void FUN_0205D920(LibRecomp.RecompContext ctx)
            {
                // First holds the base address of the register push, and at the end the popped
                // return address, whose bit 0 decides the Thumb bit written to CPSR at exit.
                uint _a1;
                Recomp.NoteEntry(0x0205d920u);
                // The caller's return address with bit 0 cleared. The epilogue compares the popped
                // return address with it to tell a plain return from a jump back into this
                // routine.
                uint __modeAtEntry = ctx.R14 & ~1u;
                // Resuming a suspended run: each address below names a label just after a call or
                // at a branch target. The first one TakePendingResume accepts sends control there,
                // skipping the prologue, because the stack frame already exists in guest memory.
                if (Recomp.HasPendingResume)
                {
                    if (Recomp.TakePendingResume(0x0205d946u)) goto L_0205d946;
                    if (Recomp.TakePendingResume(0x0205d95au)) goto L_0205d95a;
                    if (Recomp.TakePendingResume(0x0205d960u)) goto L_0205d960;
                    if (Recomp.TakePendingResume(0x0205d964u)) goto L_0205d964;
                    if (Recomp.TakePendingResume(0x0205d978u)) goto L_0205d978;
                    if (Recomp.TakePendingResume(0x0205d980u)) goto L_0205d980;
                    if (Recomp.TakePendingResume(0x0205d992u)) goto L_0205d992;
                    if (Recomp.TakePendingResume(0x0205d996u)) goto L_0205d996;
                    if (Recomp.TakePendingResume(0x0205d99au)) goto L_0205d99a;
                    if (Recomp.TakePendingResume(0x0205d9aau)) goto L_0205d9aa;
                    if (Recomp.TakePendingResume(0x0205d9c0u)) goto L_0205d9c0;
                    if (Recomp.TakePendingResume(0x0205d9e0u)) goto L_0205d9e0;
                    if (Recomp.TakePendingResume(0x0205d9eeu)) goto L_0205d9ee;
                    if (Recomp.TakePendingResume(0x0205d9f2u)) goto L_0205d9f2;
                    if (Recomp.TakePendingResume(0x0205d9f6u)) goto L_0205d9f6;
                    if (Recomp.TakePendingResume(0x0205da00u)) goto L_0205da00;
                    if (Recomp.TakePendingResume(0x0205da02u)) goto L_0205da02;
                    if (Recomp.TakePendingResume(0x0205da0au)) goto L_0205da0a;
                    if (Recomp.TakePendingResume(0x0205da2au)) goto L_0205da2a;
                    if (Recomp.TakePendingResume(0x0205da38u)) goto L_0205da38;
                    if (Recomp.TakePendingResume(0x0205da3cu)) goto L_0205da3c;
                    if (Recomp.TakePendingResume(0x0205da40u)) goto L_0205da40;
                    if (Recomp.TakePendingResume(0x0205da4au)) goto L_0205da4a;
                    if (Recomp.TakePendingResume(0x0205da6au)) goto L_0205da6a;
                    if (Recomp.TakePendingResume(0x0205da6eu)) goto L_0205da6e;
                    if (Recomp.TakePendingResume(0x0205da70u)) goto L_0205da70;
                    if (Recomp.TakePendingResume(0x0205da80u)) goto L_0205da80;
                    if (Recomp.TakePendingResume(0x0205da92u)) goto L_0205da92;
                    if (Recomp.TakePendingResume(0x0205da94u)) goto L_0205da94;
                    if (Recomp.TakePendingResume(0x0205da98u)) goto L_0205da98;
                    if (Recomp.TakePendingResume(0x0205daa6u)) goto L_0205daa6;
                    if (Recomp.TakePendingResume(0x0205daaau)) goto L_0205daaa;
                    if (Recomp.TakePendingResume(0x0205daaeu)) goto L_0205daae;
                    if (Recomp.TakePendingResume(0x0205dabcu)) goto L_0205dabc;
                    if (Recomp.TakePendingResume(0x0205dac6u)) goto L_0205dac6;
                    if (Recomp.TakePendingResume(0x0205dad0u)) goto L_0205dad0;
                    if (Recomp.TakePendingResume(0x0205dad8u)) goto L_0205dad8;
                    if (Recomp.TakePendingResume(0x0205daf6u)) goto L_0205daf6;
                }

                // Cycles for the 15 instructions of the entry block are charged up front. Pending
                // scheduler events are handled before any guest state changes.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d920u, 15, true);
                Recomp.NoteBlock(ctx, 0x0205d920u);
                if (Scheduler.Cycles >= Scheduler.NextEvent)
                {
                    Recomp.HandleEvents(ctx, 0x0205d920u);
                }
                {
                    // Pushes R4–R7 and LR as five words starting 20 bytes below SP, with R4 at the
                    // lowest address. For example, SP 0x1000 puts R4 at 0xFEC and LR at 0xFFC. SP
                    // is lowered only after all five writes.
                    uint _a0 = ctx.R13;
                    _a1 = (_a0 - 0x00000014u);
                    Memory.Write32(_a1, ctx.R4);
                    Memory.Write32(_a1 + 4, ctx.R5);
                    Memory.Write32(_a1 + 8, ctx.R6);
                    Memory.Write32(_a1 + 12, ctx.R7);
                    Memory.Write32(_a1 + 16, ctx.R14);
                    // Sequential stores cost less than separate ones, so the saving for five words
                    // is taken back off the charged cycles.
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a1, 5, true);
                    ctx.R13 = _a0 - 0x00000014u;
                }
                // Reserves 28 bytes of locals. The frame is then: [sp] the saved R2 object, sp+4 a
                // 12-byte buffer, sp+16..27 a three-word local, sp+28..47 the pushed registers,
                // sp+48 the first stack argument and sp+52 the second.
                ctx.R13 = ctx.R13 - 0x0000001cu; // 28;
                // R5 keeps the first argument for the whole routine and R6 the second. R2 is
                // parked at [sp], and R4 takes the R3 object after the next few steps. These
                // callee-saved registers survive the calls below.
                ctx.R5 = ctx.R0;
                ctx.R6 = ctx.R1;
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R0 = 0x00000004u; // 4;
                Memory.Write32(ctx.R13, ctx.R2);
                // Clears bit 2 (value 4) of the flag halfword at R5. For example, 0x00FF becomes
                // 0x00FB.
                ctx.R1 = ctx.R1 & ~ctx.R0;
                Memory.Write16(ctx.R5, (ushort)ctx.R1);
                // sp+48 is the caller's SP, so this reads the halfword second stack argument at
                // sp+52 and copies it into R5+2.
                ctx.R0 = ctx.R13 + 0x00000030u; // 48;
                ctx.R0 = Loads.Halfword(ctx.R0 + 0x00000004u);
                ctx.R4 = ctx.R3;
                // A zero second argument skips FUN_020718E8, which receives R6 in R0 and the R3
                // object in R1.
                ctx.Z = ctx.R6 == 0x00000000u; // 0;
                Memory.Write16(ctx.R5 + 0x00000002u, (ushort)ctx.R0);
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d946u, true);
                    goto L_0205d946;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d920u, 1, true) + CPUTiming.FetchCycles(0x0205d940u, 3, true);
                ctx.R0 = ctx.R6;
                {
                    // Copies R4 to R1 by adding zero, which also sets the flags as the guest
                    // instruction does.
                    uint _l = ctx.R4, _r = 0x00000000u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R1 = _s;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020718e8u, true);
                // The return address has bit 0 set to mark Thumb code. PushActiveCall records
                // where this frame can be resumed if the callee starts an unwind.
                ctx.R14 = 0x0205d947u;
                Recomp.PushActiveCall(0x0205d946u);
                Funcs.FUN_020718E8(ctx);
                Recomp.PopActiveCall();
                // If an unwind is running and this frame is not where it stops, return at once.
                // The frame stays in guest memory for a later re-entry at the label below.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205d946u)) { return; }
            L_0205d946:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d940u, 8, true);
                // 75 shifted left by 2 gives offset 300. Reads the halfword at 300 past the saved
                // R2 object, then shifts left 24 and right 30 to keep only bits 6–7. For example,
                // 0x00C0 gives 3 and 0x0030 gives 0.
                ctx.R1 = 0x0000004bu; // 75;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R1 << 0x00000002;
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
                ctx.R0 = ctx.R0 << 0x18;
                {
                    uint _s = ctx.R0 >> 0x1e;
                    ctx.Z = _s == 0u;
                    ctx.R0 = _s;
                }
                // R0 is set to sp+16 before the branch, so both paths call FUN_02029164 with the
                // local as R0.
                ctx.R0 = ctx.R13 + 0x00000010u; // 16;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d95au, true);
                    goto L_0205d95a;
                }
                // Bits 6–7 nonzero: the second pointer argument is the R0 record plus 4.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d940u, 2, true);
                {
                    uint _l = ctx.R5, _r = 0x00000004u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R1 = _s;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d960u, true);
                goto L_0205d960;
            L_0205d95a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d940u, 3, true);
                // Bits 6–7 zero: the second pointer is the saved R2 object plus 0x44 plus 0x30,
                // that is, offset 0x74.
                ctx.R1 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R1 + 0x00000044u; // 68;
                {
                    uint _l = ctx.R1, _r = 0x00000030u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R1 = _s;
                }
            L_0205d960:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d960u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                ctx.R14 = 0x0205d965u;
                Recomp.PushActiveCall(0x0205d964u);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205d964u)) { return; }
            L_0205d964:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d960u, 4, true);
                // Each of the three words at sp+16, sp+20 and sp+24 is compared in turn with
                // 0x7fffffff, a constant read from the literal at 0x0205dafc. Any match jumps to
                // L_0205d978. Only when all three differ does control reach L_0205d980 directly.
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000010u);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205dafcu);
                ctx.R0 = 0x7fffffffu; // 2147483647;
                {
                    uint _l = ctx.R1, _r = ctx.R0, _s = _l - _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _s)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d978u, true);
                    goto L_0205d978;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d960u, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000014u);
                {
                    uint _l = ctx.R1, _r = ctx.R0, _s = _l - _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _s)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d978u, true);
                    goto L_0205d978;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d960u, 3, true);
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000018u);
                {
                    uint _l = ctx.R1, _r = ctx.R0, _s = _l - _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _l >= _r;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _s)) < 0;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d980u, true);
                    goto L_0205d980;
                }
            L_0205d978:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d960u, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0205db00u);
                // When a word matched, FUN_02029164 is called again with the local at sp+16 as R0
                // and the fixed address 0x0219ca20 as R1.
                ctx.R1 = 0x0219ca20u; // 35244576;
                ctx.R0 = ctx.R13 + 0x00000010u; // 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                ctx.R14 = 0x0205d981u;
                Recomp.PushActiveCall(0x0205d980u);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205d980u)) { return; }
            L_0205d980:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d980u, 2, true);
                // With no second argument, R7 becomes 0xFFFFFFFF (NOT 0), the same value later
                // tested as the "no result" case.
                ctx.Z = ctx.R6 == 0x00000000u; // 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d996u, true);
                    goto L_0205d996;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d980u, 7, true);
                // FUN_0205DB04 gets R0 = second argument, R1 = the local at sp+16, R2 = the buffer
                // at sp+4, and R3 = the halfword stack argument.
                ctx.R3 = ctx.R13 + 0x00000030u; // 48;
                ctx.R3 = Loads.Halfword(ctx.R3 + 0x00000004u);
                {
                    uint _l = ctx.R6, _r = 0x00000000u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R13 + 0x00000010u; // 16;
                ctx.R2 = ctx.R13 + 0x00000004u; // 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205db04u, true);
                ctx.R14 = 0x0205d993u;
                Recomp.PushActiveCall(0x0205d992u);
                Funcs.FUN_0205DB04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205d992u)) { return; }
            L_0205d992:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d980u, 2, true);
                // R7 keeps the result until the end; the later source choices test it against
                // 0xFFFFFFFF.
                ctx.R7 = ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d99au, true);
                goto L_0205d99a;
            L_0205d996:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d980u, 2, true);
                ctx.R7 = 0x00000000u; // 0;
                ctx.R7 = ~ctx.R7;
            L_0205d99a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d980u, 3, true) + CPUTiming.FetchCycles(0x0205d9a0u, 1, true);
                // Compares R7 with 0xFFFFFFFF by subtraction: a zero difference means there is no
                // result to store.
                ctx.R0 = 0x00000000u; // 0;
                ctx.R0 = ~ctx.R0;
                {
                    uint _l = ctx.R7, _r = ctx.R0, _s = _l - _r;
                    ctx.Z = _s == 0u;
                    ctx.V = (int)((_l ^ _r) & (_l ^ _s)) < 0;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d9aau, true);
                    goto L_0205d9aa;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9a0u, 4, true);
                // 2 shifted left by 14 is 0x8000. It is ORed with the result and the low 16 bits
                // replace the halfword at R5+2. For example, R7 = 0x0012 stores 0x8012, while R7 =
                // 0x12345 stores 0xA345.
                ctx.R0 = 0x00000002u; // 2;
                ctx.R0 = ctx.R0 << 0x0000000e;
                ctx.R0 = ctx.R0 | ctx.R7;
                Memory.Write16(ctx.R5 + 0x00000002u, (ushort)ctx.R0);
            L_0205d9aa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9a0u, 7, true);
                // Reloads the halfword at offset 300 of the saved R2 object and keeps only bit 1
                // (shift left 30, then right 31). For example, 0x0002 gives 1 and takes the next
                // path; 0 goes to L_0205da02.
                ctx.R1 = 0x0000004bu; // 75;
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = ctx.R1 << 0x00000002;
                ctx.R0 = Loads.Halfword(ctx.R0 + ctx.R1);
                ctx.R0 = ctx.R0 << 0x0000001e;
                {
                    uint _s = ctx.R0 >> 0x0000001f;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = (ctx.R0 & 0x40000000u) != 0u;
                    ctx.R0 = _s;
                }
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da02u, true);
                    goto L_0205da02;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9a0u, 4, true);
                // Calls the method in slot 0x1c of the table whose address is the first word of
                // the saved R2 object, with that object still in R0. The returned value arrives in
                // R0.
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0x0000001cu);
                ctx.R14 = 0x0205d9c1u;
                {
                    // The target is read from guest memory, so LookupFunc resolves it at run time.
                    // Bit 0 of the target tells the timing whether it is Thumb code.
                    uint _d0 = ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_d0, (_d0 & 1u) != 0u);
                    ctx.R14 = 0x0205d9c1u;
                    Recomp.LookupFunc(_d0).Invoke(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205d9c0u)) { return; }
            L_0205d9c0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9c0u, 16, true);
                // Moves the low 4 bits of the returned value into bits 4–7 of the flag halfword at
                // R5, keeping its other bits. For example, result 0x1237 gives 0x70, and halfword
                // 0xABCD becomes 0xAB7D.
                ctx.R0 = ctx.R0 << 0x00000010;
                ctx.R0 = ctx.R0 >> 0x00000010;
                ctx.R0 = ctx.R0 << 0x0000001c;
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R2 = 0x000000f0u; // 240;
                ctx.R0 = ctx.R0 >> 0x00000018;
                ctx.R1 = ctx.R1 & ~ctx.R2;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                // Rereads the halfword and extracts bits 4–7 (shift left 24, then right 28) into
                // R1 as a value from 0 to 15. FUN_02032ADC then gets R1 and the R3 object plus
                // 0x44.
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R0 = ctx.R4;
                {
                    uint _l = ctx.R0, _r = 0x00000044u, _s = _l + _r;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R1 << 0x00000018;
                {
                    uint _s = ctx.R1 >> 0x0000001c;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = (ctx.R1 & 0x08000000u) != 0u;
                    ctx.R1 = _s;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adcu, true);
                ctx.R14 = 0x0205d9e1u;
                Recomp.PushActiveCall(0x0205d9e0u);
                Funcs.FUN_02032ADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205d9e0u)) { return; }
            L_0205d9e0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9e0u, 4, true);
                // R0 is the R0 record plus 4 either way. With no result (R7 = 0xFFFFFFFF), R1 is
                // the local at sp+16; otherwise it is the sp+4 buffer that FUN_0205DB04 was given.
                ctx.R0 = 0x00000000u; // 0;
                ctx.R0 = ~ctx.R0;
                ctx.Z = ctx.R7 - ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d9eeu, true);
                    goto L_0205d9ee;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9e0u, 3, true);
                {
                    uint _l = ctx.R5, _r = 0x00000004u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R13 + 0x00000010u; // 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205d9f2u, true);
                goto L_0205d9f2;
            L_0205d9ee:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9e0u, 2, true);
                {
                    uint _l = ctx.R5, _r = 0x00000004u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R13 + 0x00000004u; // 4;
            L_0205d9f2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9e0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                ctx.R14 = 0x0205d9f7u;
                Recomp.PushActiveCall(0x0205d9f6u);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205d9f6u)) { return; }
            L_0205d9f6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205d9e0u, 5, true);
                {
                    // Calls slot 0x18 of the R3 object's method table with the object in R0 and
                    // the local at sp+16 in R1.
                    uint _l = ctx.R4, _r = 0x00000000u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R13 + 0x00000010u; // 16;
                ctx.R2 = Loads.Word(ctx.R2 + 0x00000018u);
                ctx.R14 = 0x0205da01u;
                {
                    uint _d0 = ctx.R2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_d0, (_d0 & 1u) != 0u);
                    ctx.R14 = 0x0205da01u;
                    Recomp.LookupFunc(_d0).Invoke(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205da00u)) { return; }
            L_0205da00:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da00u, 1, true);
                // The bit-1-set path ends here and goes to the shared tail, skipping the
                // comparison and refresh done on the other path.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205daaeu, true);
                goto L_0205daae;
            L_0205da02:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da00u, 4, true);
                ctx.R0 = Loads.Word(ctx.R13);
                ctx.R1 = Loads.Word(ctx.R0);
                ctx.R1 = Loads.Word(ctx.R1 + 0x0000001cu);
                ctx.R14 = 0x0205da0bu;
                {
                    uint _d0 = ctx.R1;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_d0, (_d0 & 1u) != 0u);
                    ctx.R14 = 0x0205da0bu;
                    Recomp.LookupFunc(_d0).Invoke(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205da0au)) { return; }
            L_0205da0a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da00u, 11, true) + CPUTiming.FetchCycles(0x0205da20u, 5, true);
                ctx.R0 = ctx.R0 << 0x00000010;
                ctx.R0 = ctx.R0 >> 0x00000010;
                ctx.R0 = ctx.R0 << 0x0000001c;
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R2 = 0x000000f0u; // 240;
                ctx.R0 = ctx.R0 >> 0x00000018;
                ctx.R1 = ctx.R1 & ~ctx.R2;
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R5, (ushort)ctx.R0);
                ctx.R1 = Loads.Halfword(ctx.R5);
                ctx.R0 = ctx.R4;
                {
                    uint _l = ctx.R0, _r = 0x00000044u, _s = _l + _r;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R1 << 0x00000018;
                {
                    uint _s = ctx.R1 >> 0x0000001c;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = (ctx.R1 & 0x08000000u) != 0u;
                    ctx.R1 = _s;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032adcu, true);
                ctx.R14 = 0x0205da2bu;
                Recomp.PushActiveCall(0x0205da2au);
                Funcs.FUN_02032ADC(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205da2au)) { return; }
            L_0205da2a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da20u, 4, true);
                ctx.R0 = 0x00000000u; // 0;
                ctx.R0 = ~ctx.R0;
                ctx.Z = ctx.R7 - ctx.R0 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da38u, true);
                    goto L_0205da38;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da20u, 3, true);
                {
                    uint _l = ctx.R5, _r = 0x00000004u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R13 + 0x00000010u; // 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da3cu, true);
                goto L_0205da3c;
            L_0205da38:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da20u, 2, true);
                {
                    uint _l = ctx.R5, _r = 0x00000004u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R13 + 0x00000004u; // 4;
            L_0205da3c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da20u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                ctx.R14 = 0x0205da41u;
                Recomp.PushActiveCall(0x0205da40u);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205da40u)) { return; }
            L_0205da40:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da40u, 5, true);
                {
                    uint _l = ctx.R4, _r = 0x00000000u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R2 = Loads.Word(ctx.R0);
                ctx.R1 = ctx.R13 + 0x00000010u; // 16;
                ctx.R2 = Loads.Word(ctx.R2 + 0x00000018u);
                ctx.R14 = 0x0205da4bu;
                {
                    uint _d0 = ctx.R2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_d0, (_d0 & 1u) != 0u);
                    ctx.R14 = 0x0205da4bu;
                    Recomp.LookupFunc(_d0).Invoke(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205da4au)) { return; }
            L_0205da4a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da40u, 8, true);
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0x00000044u; // 68;
                ctx.R0 = ctx.R1;
                ctx.R2 = Loads.Word(ctx.R1 + 0x00000030u);
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000010u);
                ctx.R0 = ctx.R0 + 0x00000030u; // 48;
                ctx.Z = ctx.R2 - ctx.R1 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da6au, true);
                    goto L_0205da6a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da40u, 3, true) + CPUTiming.FetchCycles(0x0205da60u, 1, true);
                ctx.R2 = Loads.Word(ctx.R0 + 0x00000004u);
                ctx.R1 = Loads.Word(ctx.R13 + 0x00000014u);
                ctx.Z = ctx.R2 - ctx.R1 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da6au, true);
                    goto L_0205da6a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da60u, 4, true);
                ctx.R1 = Loads.Word(ctx.R0 + 0x00000008u);
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000018u);
                ctx.Z = ctx.R1 - ctx.R0 == 0u;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da6eu, true);
                    goto L_0205da6e;
                }
            L_0205da6a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da60u, 2, true);
                ctx.R0 = 0x00000001u; // 1;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da70u, true);
                goto L_0205da70;
            L_0205da6e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da60u, 1, true);
                ctx.R0 = 0x00000000u; // 0;
            L_0205da70:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da60u, 2, true);
                // When the words all matched, nothing more is done before the shared tail.
                ctx.Z = ctx.R0 == 0x00000000u; // 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205daaeu, true);
                    goto L_0205daae;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da60u, 6, true);
                // On a mismatch, FUN_02029164 gets the local at sp+16 as R0 and the R3 object plus
                // 0x74 as R1.
                ctx.R1 = ctx.R4;
                ctx.R1 = ctx.R1 + 0x00000044u; // 68;
                ctx.R0 = ctx.R13 + 0x00000010u; // 16;
                {
                    uint _l = ctx.R1, _r = 0x00000030u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R1 = _s;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                ctx.R14 = 0x0205da81u;
                Recomp.PushActiveCall(0x0205da80u);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205da80u)) { return; }
            L_0205da80:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da80u, 2, true);
                // Repeats the FUN_0205DB04 call with the same arguments when the second argument
                // is nonzero. This time the result stays in R0 and only chooses the source pointer
                // below; R7 and R5+2 keep their earlier values.
                ctx.Z = ctx.R6 == 0x00000000u; // 0;
                if (ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da94u, true);
                    goto L_0205da94;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da80u, 7, true);
                ctx.R3 = ctx.R13 + 0x00000030u; // 48;
                ctx.R3 = Loads.Halfword(ctx.R3 + 0x00000004u);
                {
                    uint _l = ctx.R6, _r = 0x00000000u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R13 + 0x00000010u; // 16;
                ctx.R2 = ctx.R13 + 0x00000004u; // 4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205db04u, true);
                ctx.R14 = 0x0205da93u;
                Recomp.PushActiveCall(0x0205da92u);
                Funcs.FUN_0205DB04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205da92u)) { return; }
            L_0205da92:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da80u, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205da98u, true);
                goto L_0205da98;
            L_0205da94:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da80u, 2, true);
                ctx.R0 = 0x00000000u; // 0;
                ctx.R0 = ~ctx.R0;
            L_0205da98:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205da80u, 4, true);
                // Same source choice as before, but keyed on this call's result: 0xFFFFFFFF
                // selects sp+16, anything else selects sp+4, with R0 = R0 record plus 4.
                ctx.R1 = 0x00000000u; // 0;
                ctx.R1 = ~ctx.R1;
                ctx.Z = ctx.R0 - ctx.R1 == 0u;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205daa6u, true);
                    goto L_0205daa6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205daa0u, 3, true);
                {
                    uint _l = ctx.R5, _r = 0x00000004u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R13 + 0x00000010u; // 16;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205daaau, true);
                goto L_0205daaa;
            L_0205daa6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205daa0u, 2, true);
                {
                    uint _l = ctx.R5, _r = 0x00000004u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = ctx.R13 + 0x00000004u; // 4;
            L_0205daaa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205daa0u, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02029164u, false);
                ctx.R14 = 0x0205daafu;
                Recomp.PushActiveCall(0x0205daaeu);
                Funcs.FUN_02029164(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205daaeu)) { return; }
            L_0205daae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205daa0u, 7, true);
                ctx.R0 = ctx.R4;
                {
                    uint _l = ctx.R0, _r = 0x00000044u, _s = _l + _r;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R0 = _s;
                }
                ctx.R1 = 0x00000000u; // 0;
                ctx.R2 = 0x00000000u; // 0;
                ctx.N = false;
                ctx.Z = true;
                ctx.R6 = 0x00000000u; // 0;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032b14u, true);
                ctx.R14 = 0x0205dabdu;
                Recomp.PushActiveCall(0x0205dabcu);
                Funcs.FUN_02032B14(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205dabcu)) { return; }
            L_0205dabc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205daa0u, 2, true) + CPUTiming.FetchCycles(0x0205dac0u, 2, true);
                // Tests bit 3 of the flag halfword at R5 (shift left 28, then right 31). Bit set
                // leaves R6 = 0; bit clear makes R6 = 1. For example, 0x0008 leaves R6 at 0.
                ctx.R0 = Loads.Halfword(ctx.R5);
                ctx.R0 = ctx.R0 << 0x0000001c;
                {
                    uint _s = ctx.R0 >> 0x0000001f;
                    ctx.Z = _s == 0u;
                    ctx.R0 = _s;
                }
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205dac6u, true);
                    goto L_0205dac6;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205dac0u, 1, true);
                ctx.R6 = 0x00000001u; // 1;
            L_0205dac6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205dac0u, 5, true);
                // Calls slot 0x10 of the R3 object's method table with the object in R0 and the 0
                // or 1 from R6 in R1.
                ctx.R0 = ctx.R4;
                ctx.R2 = Loads.Word(ctx.R0);
                {
                    uint _l = ctx.R6, _r = 0x00000000u, _s = _l + _r;
                    ctx.N = (int)_s < 0;
                    ctx.Z = _s == 0u;
                    ctx.C = _s < _l;
                    ctx.V = (int)((_l ^ _s) & (_r ^ _s)) < 0;
                    ctx.R1 = _s;
                }
                ctx.R2 = Loads.Word(ctx.R2 + 0x00000010u);
                ctx.R14 = 0x0205dad1u;
                {
                    uint _d0 = ctx.R2;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_d0, (_d0 & 1u) != 0u);
                    ctx.R14 = 0x0205dad1u;
                    Recomp.LookupFunc(_d0).Invoke(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205dad0u)) { return; }
            L_0205dad0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205dac0u, 3, true);
                // R2 becomes 1 when R6 is nonzero and 0 otherwise; since R6 is only ever 0 or 1
                // here, R2 equals R6.
                ctx.R2 = 0x00000001u; // 1;
                ctx.Z = ctx.R6 == 0x00000000u; // 0;
                ctx.V = false;
                if (!ctx.Z)
                {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0205dad8u, true);
                    goto L_0205dad8;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205dac0u, 1, true);
                ctx.R2 = 0x00000000u; // 0;
            L_0205dad8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x0205dac0u, 4, true) + CPUTiming.FetchCycles(0x0205dae0u, 11, true);
                // Clears bit 1 of the halfword at R3 object +0x24, then sets it from bit 0 of R2
                // (left 31 moves bit 0 to the top, right 30 brings it to bit 1). For example,
                // 0x0005 with R2 = 1 becomes 0x0007.
                ctx.R1 = Loads.Halfword(ctx.R4 + 0x00000024u);
                ctx.R0 = 0x00000002u; // 2;
                ctx.R1 = ctx.R1 & ~ctx.R0;
                ctx.R0 = ctx.R2 << 0x00000010;
                ctx.R0 = ctx.R0 >> 0x00000010;
                ctx.R0 = ctx.R0 << 0x0000001f;
                {
                    uint _s = ctx.R0 >> 0x0000001e;
                    ctx.C = (ctx.R0 & 0x20000000u) != 0u;
                    ctx.R0 = _s;
                }
                ctx.R0 = ctx.R0 | ctx.R1;
                Memory.Write16(ctx.R4 + 0x00000024u, (ushort)ctx.R0);
                // Loads the first stack argument from sp+48 and calls slot 0x30 of its method
                // table with the object in R0 and zero in R1 and R2.
                ctx.R0 = Loads.Word(ctx.R13 + 0x00000030u);
                ctx.R1 = 0x00000000u; // 0;
                ctx.R3 = Loads.Word(ctx.R0);
                ctx.N = false;
                ctx.Z = true;
                ctx.R2 = 0x00000000u; // 0;
                ctx.R3 = Loads.Word(ctx.R3 + 0x00000030u);
                ctx.R14 = 0x0205daf7u;
                {
                    uint _d0 = ctx.R3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_d0, (_d0 & 1u) != 0u);
                    ctx.R14 = 0x0205daf7u;
                    Recomp.LookupFunc(_d0).Invoke(ctx);
                }
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0205daf6u)) { return; }
            L_0205daf6:
                Scheduler.Cycles += 1L + CPUTiming.FetchCycles(0x0205dae0u, 2, true);
                // Drops the 28 bytes of locals, then pops R4–R7 and the saved return address in
                // the order they were pushed. SP ends where it was on entry.
                ctx.R13 = ctx.R13 + 0x0000001cu; // 28;
                {
                    uint _a0 = ctx.R13;
                    ctx.R4 = Memory.Read32(_a0);
                    ctx.R5 = Memory.Read32(_a0 + 4);
                    ctx.R6 = Memory.Read32(_a0 + 8);
                    ctx.R7 = Memory.Read32(_a0 + 12);
                    // The popped return address goes into _a1 rather than R14, because it decides
                    // where control goes next.
                    _a1 = Memory.Read32(_a0 + 16);
                    Scheduler.Cycles -= CPUTiming.SequentialSaving(_a0, 5, false);
                    ctx.R13 = _a0 + 0x00000014u;
                    Scheduler.Cycles += CPUTiming.JumpCycles(_a1, (_a1 & 1u) != 0u);
                    // A return to the entry caller exits normally. Other addresses with a label in
                    // this routine continue inside it.
                    if ((_a1 & ~1u) == __modeAtEntry) goto L_exit;
                    switch (_a1 & ~1u)
                    {
                    case 0x0205d946u: goto L_0205d946;
                    case 0x0205d95au: goto L_0205d95a;
                    case 0x0205d960u: goto L_0205d960;
                    case 0x0205d978u: goto L_0205d978;
                    case 0x0205d980u: goto L_0205d980;
                    case 0x0205d996u: goto L_0205d996;
                    case 0x0205d99au: goto L_0205d99a;
                    case 0x0205d9aau: goto L_0205d9aa;
                    case 0x0205d9c0u: goto L_0205d9c0;
                    case 0x0205d9eeu: goto L_0205d9ee;
                    case 0x0205d9f2u: goto L_0205d9f2;
                    case 0x0205da00u: goto L_0205da00;
                    case 0x0205da02u: goto L_0205da02;
                    case 0x0205da0au: goto L_0205da0a;
                    case 0x0205da38u: goto L_0205da38;
                    case 0x0205da3cu: goto L_0205da3c;
                    case 0x0205da4au: goto L_0205da4a;
                    case 0x0205da6au: goto L_0205da6a;
                    case 0x0205da6eu: goto L_0205da6e;
                    case 0x0205da70u: goto L_0205da70;
                    case 0x0205da94u: goto L_0205da94;
                    case 0x0205da98u: goto L_0205da98;
                    case 0x0205daa6u: goto L_0205daa6;
                    case 0x0205daaau: goto L_0205daaa;
                    case 0x0205daaeu: goto L_0205daae;
                    case 0x0205dac6u: goto L_0205dac6;
                    case 0x0205dad0u: goto L_0205dad0;
                    case 0x0205dad8u: goto L_0205dad8;
                    case 0x0205daf6u: goto L_0205daf6;
                    }
                    // An address from 0x0205d922 to 0x0205db03 has no label here and throws
                    // JumpError. For example, 0x0205d950 gives 0x2e, which is below 0x1e2.
                    if ((_a1 & ~1u) - 0x0205d922u < 0x1e2u) throw Recomp.JumpError("FUN_0205D920", 0x0205daf8u, _a1);
                    {
                        // Addresses outside the routine run through IndirectJump. TailJump then
                        // gets R14 as it was before that jump, plus the entry return address.
                        // Afterwards control falls through to L_exit like a normal return.
                        uint _r = ctx.R14;
                        Recomp.IndirectJump(ctx, _a1);
                        Recomp.TailJump(ctx, _r, __modeAtEntry);
                    }
                }
            // Sets CPSR bit 5, the Thumb state flag, from bit 0 of the address returned to. For
            // example, 0x02001235 sets it and 0x02001234 clears it.
            L_exit:
                ctx.WriteCPSR(ctx.CPSR & ~(1u << 5) | ((_a1 & 1u) << 5), 0xFF);
            }

        }
    }
}
