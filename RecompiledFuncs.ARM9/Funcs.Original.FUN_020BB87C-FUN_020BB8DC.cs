/*
 * Four routines run ARM9 Thumb code on a shared RecompContext register file, emulated memory and
 * the scheduler cycle counter. FUN_020BB87C and FUN_020BB8A4 have the same flow with their own
 * addresses. Each saves registers, calls FUN_02026E04 on R0 and reads a stride and a count from
 * the pointer that call leaves in R0. It then makes one indirect call per element spaced stride
 * bytes apart, and finally calls FUN_02026CE8 on the original R0. FUN_020BB8CC clears one bit of
 * the word at R0+60, and FUN_020BB8DC zeroes twelve 6-byte records and some single bytes at fixed
 * addresses. Every routine charges cycles, runs due events, can restart at a label after an
 * unwinding call, and returns through a return address checked against the caller's R14.
 */
namespace RecompiledFuncs.ARM9;

public static partial class Funcs {
    public static partial class Original {
        /// <summary>
        /// Function at 0x020bb87c.
        /// Size: 40 bytes.
        /// Contains loops.
        /// Calls: FUN_02026ce8, FUN_02026e04
        /// </summary>
        public static void FUN_020BB87C(LibRecomp.RecompContext ctx) {
            // This sits before the resume checks, so it runs on fresh and resumed entries alike.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020bb87cu);
            // This is the caller's link register with bit 0 cleared. The epilogue compares the
            // popped return address against it to tell a plain return from a jump elsewhere.
            uint _returnTarget = ctx.R14 & ~1u;
            // When a resume is pending, the addresses are tried in turn and the first one taken
            // jumps to its label. The prologue's pushes then do not run again, and R13 is used as
            // it stands.
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322564u)) goto L_020bb8a4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322572u)) goto L_020bb8ac;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322580u)) goto L_020bb8e8;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322584u)) goto L_020bb904;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322594u)) goto L_020bb918;
            }
            // Charges fetch cycles for the entry block. If the counter has reached the scheduler's
            // next event, the events are handled before the block's work.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322528, 2, true);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322560, 2, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb87cu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb87cu);
            }
            // Pushes R3–R7 and R14 as six words upward from R13-24, with R3 lowest. For example,
            // R13=0x1000 gives slots 0x0FE8..0x0FFC, with R14 at 0x0FFC; the epilogue reads them
            // back in the same order.
            uint t_0a5c = unchecked((uint)ctx.R13);
            uint t_0a58 = unchecked((t_0a5c - 24));
            NTRModern.ARM9.Memory.Write32(t_0a58, unchecked((uint)ctx.R3));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0a58 + 4), unchecked((uint)ctx.R4));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0a58 + 8), unchecked((uint)ctx.R5));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0a58 + 12), unchecked((uint)ctx.R6));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0a58 + 16), unchecked((uint)ctx.R7));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0a58 + 20), unchecked((uint)ctx.R14));
            // The six stores form one sequential burst, so the saving from that burst is taken
            // back off the counter.
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_0a58, 6, true);
            // R13 moves only after all six writes, since their addresses come from the saved old
            // value.
            ctx.R13 = unchecked(t_0a5c - 24);
            // Copies R0 to R7 as an add of zero that sets flags. N and Z follow the value, while C
            // and V always end clear: v+0 is never below v, and v^v is 0. R7 keeps the argument
            // across both calls.
            uint t_0a4c = unchecked((uint)ctx.R0);
            uint t_0a50 = 0;
            uint t_0a48 = unchecked(t_0a4c + t_0a50);
            ctx.N = (int)(t_0a48) < 0;
            ctx.Z = t_0a48 == 0;
            ctx.C = t_0a48 < t_0a4c;
            ctx.V = (int)((t_0a4c ^ t_0a48) & (t_0a50 ^ t_0a48)) < 0;
            ctx.R7 = t_0a48;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668, true); // B
            // Bit 0 set in the return address marks a Thumb return. The call-site address 34322564
            // is pushed as the active call and is also the resume address checked after the call.
            ctx.R14 = 34322565U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34322564u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            // If an unwind is under way and cannot resume at this call site, the routine leaves at
            // once without popping its frame. Otherwise it carries on after the call.
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34322564u)) {
                return;
            }
        L_020bb8a4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322560, 4, true);
            // R0 here is whatever FUN_02026E04 left in it. The word at R0 becomes the stride R6
            // and the word at R0+4 the count R5, while R4 starts at the original argument.
            ctx.R4 = ctx.R7;
            ctx.R6 = LibRecomp.ARM9.Loads.Word(unchecked((uint)ctx.R0));
            ctx.R5 = LibRecomp.ARM9.Loads.Word(unchecked((uint)(ctx.R0 + 4)));
            // The loop is entered at its count test, so a count of 0 makes no indirect calls.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34322584, true); // B
            goto L_020bb904;
        L_020bb8ac:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322560, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb8acu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb8acu);
            }
            // Passes the current element in R0, with flags set as in the prologue copy.
            uint t_0a40 = unchecked((uint)ctx.R4);
            uint t_0a44 = 0;
            uint t_0a3c = unchecked(t_0a40 + t_0a44);
            ctx.N = (int)(t_0a3c) < 0;
            ctx.Z = t_0a3c == 0;
            ctx.C = t_0a3c < t_0a40;
            ctx.V = (int)((t_0a40 ^ t_0a3c) & (t_0a44 ^ t_0a3c)) < 0;
            ctx.R0 = t_0a3c;
            // Double load: the element's first word is a pointer, and the word it points to is the
            // code address that gets called.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(unchecked((uint)ctx.R0));
            ctx.R1 = LibRecomp.ARM9.Loads.Word(unchecked((uint)ctx.R1));
            uint t_0b91 = unchecked((uint)ctx.R1);
            ctx.R14 = 34322581U;
            // Bit 0 of the target picks Thumb or ARM timing. LookupFunc resolves the address to a
            // method, which runs with the same context and returns to 34322581.
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((t_0b91), (t_0b91 & 1u) != 0); // BX
            ctx.R14 = 34322581U;
            LibRecomp.ARM9.Recomp.LookupFunc((t_0b91)).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34322580u)) {
                return;
            }
        L_020bb8e8:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322560, 2, true);
            // Steps to the next element and counts down. For example, R7=0x02100000, stride 0x20
            // and count 3 give calls on 0x02100000, 0x02100020 and 0x02100040, then R5 reaches 0.
            ctx.R4 = unchecked(unchecked((uint)ctx.R4) + unchecked((uint)ctx.R6));
            ctx.R5 = unchecked(unchecked((uint)ctx.R5) - 1);
        L_020bb904:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322560, 2, true);
            // The test updates only Z; N, C and V keep the values from the last flag-setting add.
            uint t_0a30 = unchecked((uint)ctx.R5);
            ctx.Z = t_0a30 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34322572, true); // B
                goto L_020bb8ac;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322560, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34322592, 1, true);
            // Puts the original argument, held in R7 the whole time, back in R0 for FUN_02026CE8,
            // again through a flag-setting add of zero.
            uint t_09d0 = unchecked((uint)ctx.R7);
            uint t_09d4 = 0;
            uint t_09cc = unchecked(t_09d0 + t_09d4);
            ctx.N = (int)(t_09cc) < 0;
            ctx.Z = t_09cc == 0;
            ctx.C = t_09cc < t_09d0;
            ctx.V = (int)((t_09d0 ^ t_09cc) & (t_09d4 ^ t_09cc)) < 0;
            ctx.R0 = t_09cc;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384, true); // B
            ctx.R14 = 34322595U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34322594u);
            Funcs.FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34322594u)) {
                return;
            }
        L_020bb918:
            NTRModern.ARM9.Scheduler.Cycles += ( 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34322592, 1, true) );
            // Pops the frame: R3–R7 are reloaded and the saved R14 becomes the return address; R13
            // rises by 24.
            uint t_09c0 = unchecked((uint)ctx.R13);
            uint t_09bc = t_09c0;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(unchecked(t_09bc));
            ctx.R4 = NTRModern.ARM9.Memory.Read32(unchecked(t_09bc + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32(unchecked(t_09bc + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32(unchecked(t_09bc + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32(unchecked(t_09bc + 16));
            uint t_09c4 = unchecked(NTRModern.ARM9.Memory.Read32(unchecked(t_09bc + 20)));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_09bc, 6, false);
            ctx.R13 = unchecked(t_09c0 + 24);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_09c4, (t_09c4 & 1u) != 0); // BX
            // A return address other than the caller's is not a plain return. If it is one of the
            // three loop addresses, control continues at that label inside this method.
            if ((t_09c4 & ~1u) != _returnTarget) {
                switch (t_09c4 & ~1u) {
                    case (uint)34322572U: goto L_020bb8ac;
                    case (uint)34322580U: goto L_020bb8e8;
                    case (uint)34322584U: goto L_020bb904;
                }
                // Unsigned subtraction lets one compare cover both bounds, since addresses below
                // 34322558 wrap to large values. Any other address in the 38-byte span throws; one
                // outside it goes to IndirectJump and then TailJump with the R14 held beforehand.
                if (((t_09c4 & ~1u) - (uint)34322558U) < 38u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB87C", 34322594u, t_09c4);
                uint _tail = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (t_09c4));
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tail, _returnTarget);
            }
            // Sets the CPSR Thumb bit (bit 5, mask 0x20) from bit 0 of the return address and keeps
            // the other bits.
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t_09c4 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Function at 0x020bb8a4.
        /// Size: 40 bytes.
        /// Contains loops.
        /// Calls: FUN_02026ce8, FUN_02026e04
        /// </summary>
        public static void FUN_020BB8A4(LibRecomp.RecompContext ctx) {
            // Same steps as FUN_020BB87C, with this routine's own entry, resume and call-site
            // addresses.
            LibRecomp.ARM9.Recomp.NoteEntry(0x020bb8a4u);
            uint _returnTarget = ctx.R14 & ~1u;
            if (LibRecomp.ARM9.Recomp.HasPendingResume) {
                // These resume addresses map onto this method's own labels, in the same order as
                // in FUN_020BB87C.
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322604u)) goto L_020bb8cc;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322612u)) goto L_020bb8d4;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322620u)) goto L_020bb910;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322624u)) goto L_020bb92c;
                if (LibRecomp.ARM9.Recomp.TakePendingResume(34322634u)) goto L_020bb940;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322592, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb8a4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb8a4u);
            }
            // Pushes the same six-word frame of R3–R7 and R14 at R13-24.
            uint t_085c = unchecked((uint)ctx.R13);
            uint t_0858 = unchecked((t_085c - 24));
            NTRModern.ARM9.Memory.Write32(t_0858, unchecked((uint)ctx.R3));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0858 + 4), unchecked((uint)ctx.R4));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0858 + 8), unchecked((uint)ctx.R5));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0858 + 12), unchecked((uint)ctx.R6));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0858 + 16), unchecked((uint)ctx.R7));
            NTRModern.ARM9.Memory.Write32(unchecked(t_0858 + 20), unchecked((uint)ctx.R14));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_0858, 6, true);
            ctx.R13 = unchecked(t_085c - 24);
            uint t_084c = unchecked((uint)ctx.R0);
            uint t_0850 = 0;
            uint t_0848 = unchecked(t_084c + t_0850);
            ctx.N = (int)(t_0848) < 0;
            ctx.Z = t_0848 == 0;
            ctx.C = t_0848 < t_084c;
            ctx.V = (int)((t_084c ^ t_0848) & (t_0850 ^ t_0848)) < 0;
            ctx.R7 = t_0848;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713668, true); // B
            ctx.R14 = 34322605U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34322604u);
            Funcs.FUN_02026E04(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34322604u)) {
                return;
            }
        L_020bb8cc:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322592, 4, true);
            // The stride and count again come from the pointer FUN_02026E04 leaves in R0, and R4
            // starts at the original argument.
            ctx.R4 = ctx.R7;
            ctx.R6 = LibRecomp.ARM9.Loads.Word(unchecked((uint)ctx.R0));
            ctx.R5 = LibRecomp.ARM9.Loads.Word(unchecked((uint)(ctx.R0 + 4)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34322624, true); // B
            goto L_020bb92c;
        L_020bb8d4:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322592, 4, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb8d4u);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb8d4u);
            }
            uint t_0840 = unchecked((uint)ctx.R4);
            uint t_0844 = 0;
            uint t_083c = unchecked(t_0840 + t_0844);
            ctx.N = (int)(t_083c) < 0;
            ctx.Z = t_083c == 0;
            ctx.C = t_083c < t_0840;
            ctx.V = (int)((t_0840 ^ t_083c) & (t_0844 ^ t_083c)) < 0;
            ctx.R0 = t_083c;
            // Loads the element's first word and then the word it points to, which is the call
            // target.
            ctx.R1 = LibRecomp.ARM9.Loads.Word(unchecked((uint)ctx.R0));
            ctx.R1 = LibRecomp.ARM9.Loads.Word(unchecked((uint)ctx.R1));
            uint t_0baa = unchecked((uint)ctx.R1);
            ctx.R14 = 34322621U;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((t_0baa), (t_0baa & 1u) != 0); // BX
            ctx.R14 = 34322621U;
            LibRecomp.ARM9.Recomp.LookupFunc((t_0baa)).Invoke(ctx);
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34322620u)) {
                return;
            }
        L_020bb910:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322592, 2, true);
            // Advances by the stride and counts down; the loop ends when R5 reaches 0.
            ctx.R4 = unchecked(unchecked((uint)ctx.R4) + unchecked((uint)ctx.R6));
            ctx.R5 = unchecked(unchecked((uint)ctx.R5) - 1);
        L_020bb92c:
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322624, 2, true);
            uint t_0830 = unchecked((uint)ctx.R5);
            ctx.Z = t_0830 == 0;
            if (!ctx.Z) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34322612, true); // B
                goto L_020bb8d4;
            }
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322624, 3, true);
            uint t_07d0 = unchecked((uint)ctx.R7);
            uint t_07d4 = 0;
            uint t_07cc = unchecked(t_07d0 + t_07d4);
            ctx.N = (int)(t_07cc) < 0;
            ctx.Z = t_07cc == 0;
            ctx.C = t_07cc < t_07d0;
            ctx.V = (int)((t_07d0 ^ t_07cc) & (t_07d4 ^ t_07cc)) < 0;
            ctx.R0 = t_07cc;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33713384, true); // B
            ctx.R14 = 34322635U;
            LibRecomp.ARM9.Recomp.PushActiveCall(34322634u);
            Funcs.FUN_02026CE8(ctx);
            LibRecomp.ARM9.Recomp.PopActiveCall();
            if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34322634u)) {
                return;
            }
        L_020bb940:
            NTRModern.ARM9.Scheduler.Cycles += ( 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34322624, 1, true) );
            uint t_07c0 = unchecked((uint)ctx.R13);
            uint t_07bc = t_07c0;
            ctx.R3 = NTRModern.ARM9.Memory.Read32(unchecked(t_07bc));
            ctx.R4 = NTRModern.ARM9.Memory.Read32(unchecked(t_07bc + 4));
            ctx.R5 = NTRModern.ARM9.Memory.Read32(unchecked(t_07bc + 8));
            ctx.R6 = NTRModern.ARM9.Memory.Read32(unchecked(t_07bc + 12));
            ctx.R7 = NTRModern.ARM9.Memory.Read32(unchecked(t_07bc + 16));
            uint t_07c4 = unchecked(NTRModern.ARM9.Memory.Read32(unchecked(t_07bc + 20)));
            NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_07bc, 6, false);
            ctx.R13 = unchecked(t_07c0 + 24);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_07c4, (t_07c4 & 1u) != 0); // BX
            // Return addresses matching the three loop labels are followed inside this method.
            if ((t_07c4 & ~1u) != _returnTarget) {
                switch (t_07c4 & ~1u) {
                    case (uint)34322612U: goto L_020bb8d4;
                    case (uint)34322620U: goto L_020bb910;
                    case (uint)34322624U: goto L_020bb92c;
                }
                // The span checked here is 38 bytes from 34322598; an address in it that is not a
                // known label throws.
                if (((t_07c4 & ~1u) - (uint)34322598U) < 38u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB8A4", 34322634u, t_07c4);
                uint _tail = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (t_07c4));
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tail, _returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t_07c4 & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Function at 0x020bb8cc.
        /// Size: 28 bytes.
        /// </summary>
        public static void FUN_020BB8CC(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020bb8ccu);
            // This routine pushes no frame, so R14 is both the caller's target and the address it
            // returns through.
            uint _returnTarget = ctx.R14 & ~1u;
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322624, 5, true);
            LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb8ccu);
            if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb8ccu);
            }
            // Reads the word at R0+60 for a read-modify-write.
            ctx.R2 = LibRecomp.ARM9.Loads.Word(unchecked((uint)(ctx.R0 + 60)));
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34322648);
            // 4294966271 is 0xFFFFFBFF, every bit except bit 10. The AND therefore clears only bit
            // 10; for example 0x00000C01 becomes 0x00000801.
            ctx.R1 = 4294966271U;
            uint t_07a4 = unchecked((uint)ctx.R1);
            uint t_07a0 = unchecked((uint)ctx.R2);
            uint t_0799 = unchecked(t_07a4 & t_07a0);
            // Only N and Z are set from the result; C and V keep their previous values.
            ctx.N = (int)(t_0799) < 0;
            ctx.Z = t_0799 == 0;
            ctx.R1 = t_0799;
            // Writes the masked word back to the same R0+60 slot.
            NTRModern.ARM9.Memory.Write32(unchecked((uint)(ctx.R0 + 60)), unchecked((uint)ctx.R1));
            uint t_078c = unchecked(ctx.R14);
            NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles((t_078c), (t_078c & 1u) != 0); // BX
            if ((t_078c & ~1u) != _returnTarget) {
                // A return address other than the caller's that falls in the 14-byte span throws;
                // any other one goes through IndirectJump and TailJump.
                if (((t_078c & ~1u) - (uint)34322638U) < 14u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB8CC", 34322644u, t_078c);
                uint _tail = ctx.R14;
                LibRecomp.ARM9.Recomp.IndirectJump(ctx, (t_078c));
                LibRecomp.ARM9.Recomp.TailJump(ctx, _tail, _returnTarget);
            }
            ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t_078c & 1u) << 5), 0xFF);
        }

        /// <summary>
        /// Function at 0x020bb8dc.
        /// Size: 156 bytes.
        /// Contains loops.
        /// </summary>
        public static void FUN_020BB8DC(LibRecomp.RecompContext ctx) {
            LibRecomp.ARM9.Recomp.NoteEntry(0x020bb8dcu);
            uint _returnTarget = ctx.R14 & ~1u;
            // The only resume point is the loop head 34322662. When it is taken, the prologue is
            // skipped and R0, R1, R3 and R5 are used as they stand in the context.
            if (!LibRecomp.ARM9.Recomp.HasPendingResume || !LibRecomp.ARM9.Recomp.TakePendingResume(34322662u)) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322624, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34322656, 3, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb8dcu);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb8dcu);
                }
                // Pushes R3, R4, R5 and R14 as four words at R13-16, with R14 highest.
                uint t_0794 = unchecked((uint)ctx.R13);
                uint t_0790 = unchecked((t_0794 - 16));
                NTRModern.ARM9.Memory.Write32(t_0790, unchecked((uint)ctx.R3));
                NTRModern.ARM9.Memory.Write32(unchecked(t_0790 + 4), unchecked((uint)ctx.R4));
                NTRModern.ARM9.Memory.Write32(unchecked(t_0790 + 8), unchecked((uint)ctx.R5));
                NTRModern.ARM9.Memory.Write32(unchecked(t_0790 + 12), unchecked((uint)ctx.R14));
                NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_0790, 4, true);
                ctx.R13 = unchecked(t_0794 - 16);
                // Sets up the loop: R5 is the index from 0, R3 the table base and R0 the record
                // size 6. R1 is copied from R5, so the value stored everywhere is 0.
                ctx.R5 = 0U;
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34322704);
                ctx.R3 = 35282520U;
                ctx.R1 = unchecked(ctx.R5);
                ctx.R0 = 6U;
            }
            while (true) {
                NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34322656, 10, true);
                LibRecomp.ARM9.Recomp.NoteBlock(ctx, 0x020bb8e6u);
                if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) {
                    LibRecomp.ARM9.Recomp.HandleEvents(ctx, 0x020bb8e6u);
                }
                // R2 is the index times 6. For example, index 11 gives offset 66, so record 11
                // starts at base+66.
                ctx.R2 = ctx.R5;
                uint t_07ac = unchecked((uint)ctx.R0);
                uint t_07a8 = unchecked((uint)ctx.R2);
                uint t_0bc0 = unchecked(t_07ac * t_07a8);
                ctx.R2 = t_0bc0;
                ctx.R4 = unchecked(unchecked((uint)ctx.R3) + unchecked((uint)ctx.R2));
                // Writes a halfword at offset 0 plus bytes at 2, 3 and 4, zeroing bytes 0–4 of
                // each record. Byte 5 is never written.
                NTRModern.ARM9.Memory.Write16(unchecked((uint)(ctx.R3 + ctx.R2)), unchecked((ushort)ctx.R1));
                NTRModern.ARM9.Memory.Write8(unchecked((uint)(ctx.R4 + 2)), unchecked((byte)ctx.R1));
                NTRModern.ARM9.Memory.Write8(unchecked((uint)(ctx.R4 + 3)), unchecked((byte)ctx.R1));
                // The index rises between the writes, but R4 already holds the record address, so
                // the byte at R4+4 still lands in the same record.
                ctx.R5 = unchecked(unchecked((uint)ctx.R5) + 1);
                NTRModern.ARM9.Memory.Write8(unchecked((uint)(ctx.R4 + 4)), unchecked((byte)ctx.R1));
                uint t_08b4 = unchecked((uint)ctx.R5);
                uint t_08b8 = 12;
                // Compares the index with 12; N != V means signed less-than. R5=11 gives -1 with
                // N=1 and V=0, so the loop repeats; R5=12 gives 0, so it exits after twelve
                // records.
                uint t_08b0 = unchecked(t_08b4 - t_08b8);
                ctx.N = (int)(t_08b0) < 0;
                ctx.Z = t_08b0 == 0;
                ctx.C = t_08b4 >= t_08b8;
                ctx.V = (int)((t_08b4 ^ t_08b8) & (t_08b4 ^ t_08b0)) < 0;
                if (ctx.N != ctx.V) {
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34322662, true); // B
                    continue;
                } else {
                    // On exit, a zero byte is written to three fixed addresses and to offsets 2, 1
                    // and 5 from a fourth base.
                    NTRModern.ARM9.Scheduler.Cycles += ( 1 + LibRecomp.ARM9.CPUTiming.FetchCycles(34322656, 3, true) ) + LibRecomp.ARM9.CPUTiming.FetchCycles(34322688, 8, true);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34322708);
                    ctx.R0 = 35282300U;
                    NTRModern.ARM9.Memory.Write8(unchecked(ctx.R0), unchecked((byte)ctx.R1));
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34322712);
                    ctx.R0 = 35282074U;
                    NTRModern.ARM9.Memory.Write8(unchecked(ctx.R0), unchecked((byte)ctx.R1));
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34322716);
                    ctx.R0 = 35282081U;
                    NTRModern.ARM9.Memory.Write8(unchecked(ctx.R0), unchecked((byte)ctx.R1));
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34322720);
                    ctx.R0 = 35298048U;
                    NTRModern.ARM9.Memory.Write8(unchecked((uint)(ctx.R0 + 2)), unchecked((byte)ctx.R1));
                    NTRModern.ARM9.Memory.Write8(unchecked((uint)(ctx.R0 + 1)), unchecked((byte)ctx.R1));
                    NTRModern.ARM9.Memory.Write8(unchecked((uint)(ctx.R0 + 5)), unchecked((byte)ctx.R1));
                    // Pops R3–R5 and the saved return address from the 16-byte frame, then moves
                    // R13 up by 16.
                    uint t_0780 = unchecked((uint)ctx.R13);
                    uint t_077c = t_0780;
                    ctx.R3 = NTRModern.ARM9.Memory.Read32(unchecked(t_077c));
                    ctx.R4 = NTRModern.ARM9.Memory.Read32(unchecked(t_077c + 4));
                    ctx.R5 = NTRModern.ARM9.Memory.Read32(unchecked(t_077c + 8));
                    uint t_0784 = unchecked(NTRModern.ARM9.Memory.Read32(unchecked(t_077c + 12)));
                    NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(t_077c, 4, false);
                    ctx.R13 = unchecked(t_0780 + 16);
                    NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(t_0784, (t_0784 & 1u) != 0); // BX
                    if ((t_0784 & ~1u) != _returnTarget) {
                        // A popped address equal to the loop head runs the loop again with the
                        // registers as they now stand.
                        if ((t_0784 & ~1u) == (uint)34322662U) continue;
                        // Any other address in the 70-byte span from 34322654 throws; one outside
                        // it goes through IndirectJump and TailJump.
                        if (((t_0784 & ~1u) - (uint)34322654U) < 70u) throw LibRecomp.ARM9.Recomp.JumpError("FUN_020BB8DC", 34322702u, t_0784);
                        uint _tail = ctx.R14;
                        LibRecomp.ARM9.Recomp.IndirectJump(ctx, (t_0784));
                        LibRecomp.ARM9.Recomp.TailJump(ctx, _tail, _returnTarget);
                    }
                    // On a plain return, the Thumb bit is set from bit 0 of the return address,
                    // the same as in the other three routines.
                    ctx.WriteCPSR((ctx.CPSR & 0xFFFFFFDFu) | ((t_0784 & 1u) << 5), 0xFF);
                    return;
                }
            }
        }
    }
}
