/*
 * Emulates the guest routine at 0x0204614C on the shared register context ctx, charging guest
 * cycles to Scheduler as it goes, keeping the incoming R0 in R4 and using a 48-byte local area on
 * the guest stack. A setup phase calls FUN_0205C7B4 and FUN_0205C264 with 1, clears the halfword
 * at 0x020FCDEE and stores the result of FUN_02032D04 at SP+12, from which the R6 and R7 bases are
 * derived. The loop at L_02046190 then calls FUN_02045898 on each pass. For a result of 0 to 3 it
 * jumps through a halfword offset table to one of four handlers, and each handler other than the
 * exit path ends back at the loop head. The exit path calls the two setup functions again with 0,
 * pops the saved registers and returns 0. Each call site records its return address, so an
 * unwinding callee can make the method return early, and the entry dispatch can later jump
 * straight back to that point.
 */
using LibRecomp;
using LibRecomp.ARM9;
using NTRModern.ARM9;

namespace RecompiledFuncs.ARM9 {
    public static partial class Funcs {
        public static partial class Original {
            public static void FUN_0204614C(RecompContext ctx) {
                // Entry is reported before anything else, including before a pending resume jumps
                // into the middle of the body, so the runtime sees every entry the same way.
                Recomp.NoteEntry(0x0204614C);
                // Caller's return address with the Thumb bit cleared. At the end it is compared
                // with the address popped from the guest stack, to tell whether the pop leads back
                // to the caller or somewhere else.
                var r14 = ctx.R14 & 0xFFFFFFFEu;
                // With a pending resume, the first TakePendingResume that matches jumps straight
                // to that label and skips the prologue. Each listed address is either a return
                // point just after a call (the R14 value stored for that call, less the Thumb bit)
                // or a block start. If none matches, execution falls through to the normal start.
                if (Recomp.HasPendingResume) {
                    if (Recomp.TakePendingResume(0x02046156)) goto L_02046156;
                    if (Recomp.TakePendingResume(0x02046166)) goto L_02046166;
                    if (Recomp.TakePendingResume(0x0204616C)) goto L_0204616c;
                    if (Recomp.TakePendingResume(0x02046178)) goto L_02046178;
                    if (Recomp.TakePendingResume(0x02046180)) goto L_02046180;
                    if (Recomp.TakePendingResume(0x02046190)) goto L_02046190;
                    if (Recomp.TakePendingResume(0x020461A4)) goto L_020461a4;
                    if (Recomp.TakePendingResume(0x020461AA)) goto L_020461aa;
                    if (Recomp.TakePendingResume(0x020461BE)) goto L_020461be;
                    if (Recomp.TakePendingResume(0x020461C4)) goto L_020461c4;
                    if (Recomp.TakePendingResume(0x020461CA)) goto L_020461ca;
                    if (Recomp.TakePendingResume(0x020461DC)) goto L_020461dc;
                    if (Recomp.TakePendingResume(0x020461E6)) goto L_020461e6;
                    if (Recomp.TakePendingResume(0x020461FE)) goto L_020461fe;
                    if (Recomp.TakePendingResume(0x02046208)) goto L_02046208;
                    if (Recomp.TakePendingResume(0x0204620E)) goto L_0204620e;
                    if (Recomp.TakePendingResume(0x02046212)) goto L_02046212;
                    if (Recomp.TakePendingResume(0x02046216)) goto L_02046216;
                    if (Recomp.TakePendingResume(0x02046218)) goto L_02046218;
                    if (Recomp.TakePendingResume(0x0204621C)) goto L_0204621c;
                    if (Recomp.TakePendingResume(0x0204621E)) goto L_0204621e;
                    if (Recomp.TakePendingResume(0x02046222)) goto L_02046222;
                    if (Recomp.TakePendingResume(0x0204622A)) goto L_0204622a;
                    if (Recomp.TakePendingResume(0x02046230)) goto L_02046230;
                    if (Recomp.TakePendingResume(0x02046236)) goto L_02046236;
                    if (Recomp.TakePendingResume(0x02046248)) goto L_02046248;
                    if (Recomp.TakePendingResume(0x0204624E)) goto L_0204624e;
                    if (Recomp.TakePendingResume(0x02046256)) goto L_02046256;
                    if (Recomp.TakePendingResume(0x0204625E)) goto L_0204625e;
                    if (Recomp.TakePendingResume(0x02046264)) goto L_02046264;
                    if (Recomp.TakePendingResume(0x02046278)) goto L_02046278;
                    if (Recomp.TakePendingResume(0x02046280)) goto L_02046280;
                    if (Recomp.TakePendingResume(0x02046286)) goto L_02046286;
                    if (Recomp.TakePendingResume(0x0204628A)) goto L_0204628a;
                    if (Recomp.TakePendingResume(0x02046290)) goto L_02046290;
                    if (Recomp.TakePendingResume(0x02046296)) goto L_02046296;
                    if (Recomp.TakePendingResume(0x02046298)) goto L_02046298;
                    if (Recomp.TakePendingResume(0x0204629C)) goto L_0204629c;
                    if (Recomp.TakePendingResume(0x020462A6)) goto L_020462a6;
                    if (Recomp.TakePendingResume(0x020462A8)) goto L_020462a8;
                    if (Recomp.TakePendingResume(0x020462B0)) goto L_020462b0;
                    if (Recomp.TakePendingResume(0x020462BA)) goto L_020462ba;
                    if (Recomp.TakePendingResume(0x020462BC)) goto L_020462bc;
                    if (Recomp.TakePendingResume(0x020462C6)) goto L_020462c6;
                    if (Recomp.TakePendingResume(0x020462E6)) goto L_020462e6;
                    if (Recomp.TakePendingResume(0x020462F0)) goto L_020462f0;
                    if (Recomp.TakePendingResume(0x020462FA)) goto L_020462fa;
                    if (Recomp.TakePendingResume(0x02046302)) goto L_02046302;
                    if (Recomp.TakePendingResume(0x0204630A)) goto L_0204630a;
                    if (Recomp.TakePendingResume(0x0204631A)) goto L_0204631a;
                    if (Recomp.TakePendingResume(0x02046320)) goto L_02046320;
                    if (Recomp.TakePendingResume(0x0204632A)) goto L_0204632a;
                    if (Recomp.TakePendingResume(0x02046332)) goto L_02046332;
                    if (Recomp.TakePendingResume(0x02046338)) goto L_02046338;
                    if (Recomp.TakePendingResume(0x02046340)) goto L_02046340;
                    if (Recomp.TakePendingResume(0x02046344)) goto L_02046344;
                    if (Recomp.TakePendingResume(0x0204634E)) goto L_0204634e;
                    if (Recomp.TakePendingResume(0x0204636A)) goto L_0204636a;
                    if (Recomp.TakePendingResume(0x02046372)) goto L_02046372;
                    if (Recomp.TakePendingResume(0x02046378)) goto L_02046378;
                    if (Recomp.TakePendingResume(0x0204637C)) goto L_0204637c;
                    if (Recomp.TakePendingResume(0x02046384)) goto L_02046384;
                    if (Recomp.TakePendingResume(0x02046388)) goto L_02046388;
                    if (Recomp.TakePendingResume(0x0204638E)) goto L_0204638e;
                    if (Recomp.TakePendingResume(0x02046392)) goto L_02046392;
                    if (Recomp.TakePendingResume(0x02046394)) goto L_02046394;
                    if (Recomp.TakePendingResume(0x02046396)) goto L_02046396;
                    if (Recomp.TakePendingResume(0x0204639C)) goto L_0204639c;
                    if (Recomp.TakePendingResume(0x020463A2)) goto L_020463a2;
                    if (Recomp.TakePendingResume(0x020463A8)) goto L_020463a8;
                    if (Recomp.TakePendingResume(0x020463AE)) goto L_020463ae;
                    if (Recomp.TakePendingResume(0x020463B2)) goto L_020463b2;
                    if (Recomp.TakePendingResume(0x020463B4)) goto L_020463b4;
                    if (Recomp.TakePendingResume(0x020463C0)) goto L_020463c0;
                    if (Recomp.TakePendingResume(0x020463C6)) goto L_020463c6;
                    if (Recomp.TakePendingResume(0x020463CC)) goto L_020463cc;
                }
                // Charges fetch cycles for the prologue block. Across the method, the first
                // argument to FetchCycles is always a 32-byte-aligned address and the second is a
                // count of fetches from that span. A block that crosses a boundary adds two such
                // terms.
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046140, 5, true);
                Recomp.NoteBlock(ctx, 0x0204614C);
                // Scheduled events run only at NoteBlock points such as this one and the later
                // loop heads, once the cycle count reaches Scheduler.NextEvent.
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204614C);
                var _r13_ = ctx.R13;
                // Pushes R3–R7 and the return address as six ascending words below the old SP,
                // with R3 at the lowest address. The epilogue reads them back in the same layout,
                // so the order of these stores and those loads must match.
                var _addr4_ = _r13_ - 0x18u;
                Memory.Write32(_addr4_, ctx.R3);
                Memory.Write32(_addr4_ + 4, ctx.R4);
                Memory.Write32(_addr4_ + 8, ctx.R5);
                Memory.Write32(_addr4_ + 12, ctx.R6);
                Memory.Write32(_addr4_ + 16, ctx.R7);
                Memory.Write32(_addr4_ + 20, ctx.R14);
                // The SequentialSaving credit is taken off the charge for the six consecutive
                // stores. The epilogue applies the same credit to its six consecutive loads.
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr4_, 6, true);
                ctx.R13 = _r13_ - 24u;
                // SP ends 72 bytes below its entry value: 24 for the saved registers and 48 for
                // locals. In the locals, SP+0..8 are zeroed before each FUN_02045898 call, in the
                // slots where the ARM calling convention places fifth and later arguments. SP+12
                // holds the FUN_02032D04 result, SP+16..31 are byte and halfword scratch, and
                // SP+32..47 hold two (FUN_020A532C result, incoming R0) pairs.
                ctx.R13 = ctx.R13 - 48u;
                {
                    // Copies the incoming R0 into R4 as an add of zero with flags set. R4 is one
                    // of the pushed registers, so the argument survives the call while R0 is
                    // passed on unchanged to FUN_020A532C.
                    var _ls0 = ctx.R0;
                    var _rs0 = 0u;
                    var _r4 = _ls0 + _rs0;
                    // Flags follow ARM add rules: C is set on unsigned carry out, and V is set
                    // when both operands differ in sign from the result. With a zero operand, C
                    // and V both come out clear and only N and Z reflect the value.
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0;
                    ctx.C = _r4 < _ls0;
                    ctx.V = (int)((_ls0 ^ _r4) & (_rs0 ^ _r4)) < 0;
                    ctx.R4 = _r4;
                }
                // Every call uses this shape. It charges the branch, stores the return address
                // with bit 0 set (Thumb) in R14, brackets the call with
                // PushActiveCall/PopActiveCall, and returns at once if the runtime is unwinding
                // and will not resume here.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020A532C, true);
                ctx.R14 = 0x02046157;
                // PushActiveCall gets the return address without the Thumb bit, which is the R14
                // value just stored minus one.
                Recomp.PushActiveCall(0x02046156);
                Funcs.FUN_020A532C(ctx);
                Recomp.PopActiveCall();
                // After the call, the method stops here if the runtime reports unwinding and
                // TryResumeAt does not accept 0x02046156. The label below is also in the entry
                // resume list, so a later entry can continue exactly after this call.
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046156)) return;
L_02046156:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046140, 5, true) + CPUTiming.FetchCycles(0x02046160, 3, true);
                // Stores the FUN_020A532C result at SP+32 and SP+40, and the incoming R0 at SP+36
                // and SP+44. This forms two (result, argument) pairs that start at SP+32, where R5
                // then points.
                Memory.Write32(ctx.R13 + 40, ctx.R0);
                Memory.Write32(ctx.R13 + 32, ctx.R0);
                {
                    // FUN_0205C7B4 and then FUN_0205C264 are called with R0 = 1 here. The exit
                    // path at L_020463c0 calls the same two functions in the same order with R0 =
                    // 0.
                    var _rs1 = 1u;
                    ctx.N = (int)_rs1 < 0;
                    ctx.Z = _rs1 == 0;
                    ctx.R0 = _rs1;
                }
                Memory.Write32(ctx.R13 + 44, ctx.R4);
                ctx.R5 = ctx.R13 + 32;
                Memory.Write32(ctx.R13 + 36, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
                ctx.R14 = 0x02046167;
                Recomp.PushActiveCall(0x02046166);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046166)) return;
L_02046166:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046160, 3, true);
                {
                    var _rs2 = 1u;
                    ctx.N = (int)_rs2 < 0;
                    ctx.Z = _rs2 == 0;
                    ctx.R0 = _rs2;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
                ctx.R14 = 0x0204616D;
                Recomp.PushActiveCall(0x0204616C);
                Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204616C)) return;
L_0204616c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046160, 6, true);
                // The address 0x020FCDEC comes from the literal word at 0x020463D4, whose read is
                // charged separately, as with every ReadWordCycles line. The halfword at
                // 0x020FCDEE is cleared here and set to 1 only on the exit path through
                // L_020463b4. If the exit enters at L_020463c0, the halfword stays 0.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463D4);
                ctx.R0 = 0x020FCDEC;
                ctx.R1 = 0;
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                {
                    // R0 becomes R5 (SP+32), so FUN_02032D04 receives the address of the pair
                    // block built above.
                    var _ls3 = ctx.R5;
                    var _rs3 = 0u;
                    var _r0 = _ls3 + _rs3;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _r0 < _ls3;
                    ctx.V = (int)((_ls3 ^ _r0) & (_rs3 ^ _r0)) < 0;
                    ctx.R0 = _r0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02032D04, true);
                ctx.R14 = 0x02046179;
                Recomp.PushActiveCall(0x02046178);
                Funcs.FUN_02032D04(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046178)) return;
L_02046178:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046160, 4, true);
                // The FUN_02032D04 result is parked at SP+12 because R0 is reused for the next
                // call. It is reloaded twice at L_02046180 and once more at L_02046344 as the
                // second argument of FUN_020460A4.
                Memory.Write32(ctx.R13 + 12, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463D8);
                // Constant argument for FUN_0203C160. This method passes several such 32-bit
                // constants in R0 to FUN_0203C160 and FUN_0203C0D8 and never reads them itself.
                ctx.R0 = 0xBE082686;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
                ctx.R14 = 0x02046181;
                Recomp.PushActiveCall(0x02046180);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046180)) return;
L_02046180:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046180, 8, true);
                // R6 = 0x020E2FC0 + 4 × saved index, the address of a 4-byte entry. Example: index
                // 5 gives 0x020E2FD4. R6 is tested for zero at L_020461be and its first halfword
                // is read at L_020461ca.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463DC);
                ctx.R1 = 0x020E2FC0;
                ctx.R0 = ctx.R0 << 2;
                ctx.R6 = ctx.R1 + ctx.R0;
                // R7 = 3 × index − 2, built as index + (index << 1) and then minus 2. Example:
                // index 5 gives 13. R7 is the base that FUN_020460F8 receives plus an offset at
                // L_020462bc and L_020462f0. Index 0 would wrap R7 to 0xFFFFFFFE.
                ctx.R0 = Loads.Word(ctx.R13 + 12);
                ctx.R1 = ctx.R0 << 1;
                ctx.R0 = ctx.R0 + ctx.R1;
                {
                    var _ls4 = ctx.R0;
                    var _rs4 = 2u;
                    var _r7 = _ls4 - _rs4;
                    ctx.C = _ls4 >= _rs4;
                    ctx.V = (int)((_ls4 ^ _rs4) & (_ls4 ^ _r7)) < 0;
                    ctx.R7 = _r7;
                }
// Main loop head, reached from every handler except the exit path. Each pass resets R4 to 0. Later
// code relies on that zero as an argument and as the starting value of both inner counters.
L_02046190:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046180, 8, true) + CPUTiming.FetchCycles(0x020461A0, 2, true);
                Recomp.NoteBlock(ctx, 0x02046190);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02046190);
                {
                    var _rs5 = 0u;
                    ctx.N = (int)_rs5 < 0;
                    ctx.Z = _rs5 == 0;
                    ctx.R4 = _rs5;
                }
                // Zeros the three stack argument slots, then passes four constants in R0–R3 to
                // FUN_02045898. Only its return value in R0 steers the loop.
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463E0);
                ctx.R0 = 0xE93A4BD8;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463E4);
                ctx.R1 = 0x8E283E5D;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463E8);
                ctx.R2 = 0xBCAE3E6A;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463EC);
                ctx.R3 = 0x1CDC036B;
                // The third slot is written after R0–R3 are loaded. L_02046236 and L_02046264 fill
                // the same three slots before their FUN_02045898 calls.
                Memory.Write32(ctx.R13 + 8, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
                ctx.R14 = 0x020461A5;
                Recomp.PushActiveCall(0x020461A4);
                Funcs.FUN_02045898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020461A4)) return;
L_020461a4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020461A0, 2, true);
                {
                    // Unsigned compare with 3, and !C || Z is the unsigned 'lower or same' test. A
                    // result of 0–3 falls through to the jump table, and anything above 3 leaves
                    // through L_020463b4. Example: 0xFFFFFFFF counts as above 3 and exits.
                    var _ls6 = ctx.R0;
                    var _rs6 = 3u;
                    var _r0 = _ls6 - _rs6;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls6 >= _rs6;
                    ctx.V = (int)((_ls6 ^ _rs6) & (_ls6 ^ _r0)) < 0;
                }
                if (!ctx.C || ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020461AA, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020461A0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020463B4, true);
                    goto L_020463b4;
                }
L_020461aa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020461A0, 6, true);
                {
                    // Doubles the result to index halfwords and reads the entry at 0x020461B0 + 6
                    // + 2 × result, a table stored in guest code just after the branch. Example:
                    // result 2 reads the halfword at 0x020461BA.
                    var _ls7 = ctx.R0;
                    var _rs7 = ctx.R0;
                    var _r0 = _ls7 + _rs7;
                    ctx.V = (int)((_ls7 ^ _r0) & (_rs7 ^ _r0)) < 0;
                    ctx.R0 = _r0;
                }
                ctx.R0 = ctx.R0 + 0x020461B0;
                ctx.R0 = Loads.Halfword(ctx.R0 + 6);
                // A shift left then an arithmetic shift right by 16 sign-extends the halfword, so
                // an entry can be a negative offset. C takes bit 15, the last bit shifted out, as
                // ARM's ASR does.
                ctx.R0 = ctx.R0 << 16;
                {
                    var _r0 = (uint)((int)ctx.R0 >> 16);
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = (ctx.R0 & (1u << 15)) != 0;
                    ctx.R0 = _r0;
                }
                // The target is 0x020461B8 plus the signed offset, with bit 0 masked before
                // matching. Only four targets are accepted, one of them the exit path. Any other
                // value throws SwitchError with the branch address and the computed target.
                var _target8 = 0x020461B8u + ctx.R0;
                Scheduler.Cycles += CPUTiming.JumpCycles(_target8, true);
                switch (_target8 & ~1u) {
                case 0x020461BE: goto L_020461be;
                case 0x020462A8: goto L_020462a8;
                case 0x02046344: goto L_02046344;
                case 0x020463B4: goto L_020463b4;
                default: throw Recomp.SwitchError("FUN_0204614C", 0x020461B4, _target8);
                }
L_020461be:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020461A0, 1, true) + CPUTiming.FetchCycles(0x020461C0, 1, true);
                {
                    // R6 is compared with 0. When it is zero, the handler jumps to L_020463c0 and
                    // finishes the exit path without setting the halfword at 0x020FCDEE or making
                    // the FUN_0203C0D8 call of L_020463b4.
                    var _ls9 = ctx.R6;
                    var _rs9 = 0u;
                    var _r0 = _ls9 - _rs9;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls9 >= _rs9;
                    ctx.V = (int)((_ls9 ^ _rs9) & (_ls9 ^ _r0)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020461C4, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020461C0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020463C0, true);
                    goto L_020463c0;
                }
L_020461c4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020461C0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463F0);
                ctx.R0 = 0x500647AA;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
                ctx.R14 = 0x020461CB;
                Recomp.PushActiveCall(0x020461CA);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020461CA)) return;
L_020461ca:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020461C0, 9, true);
                // R5 = 0x020FE058 + 4 × (halfword at R6), the start of a row of 4-byte words. The
                // word at R5 + 4 × result is read at L_020461e6. Example: halfword 3 gives R5 =
                // 0x020FE064.
                ctx.R0 = Loads.Halfword(ctx.R6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463F4);
                ctx.R1 = 0x020FE058;
                ctx.R2 = ctx.R6;
                ctx.R0 = ctx.R0 << 2;
                ctx.R5 = ctx.R1 + ctx.R0;
                // FUN_0203FC2C receives 5 in R0, R4 in R1 (0, from the loop head) and R6 in R2.
                ctx.R0 = 5;
                {
                    var _ls10 = ctx.R4;
                    var _rs10 = 0u;
                    var _r1 = _ls10 + _rs10;
                    ctx.N = (int)_r1 < 0;
                    ctx.Z = _r1 == 0;
                    ctx.C = _r1 < _ls10;
                    ctx.V = (int)((_ls10 ^ _r1) & (_rs10 ^ _r1)) < 0;
                    ctx.R1 = _r1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203FC2C, true);
                ctx.R14 = 0x020461DD;
                Recomp.PushActiveCall(0x020461DC);
                Funcs.FUN_0203FC2C(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020461DC)) return;
L_020461dc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020461C0, 2, true) + CPUTiming.FetchCycles(0x020461E0, 2, true);
                // R1 = 5 − 6 wraps to 0xFFFFFFFF, so this tests the FUN_0203FC2C result for −1. A
                // −1 goes to L_02046216 and back to the loop head, and any other result is used as
                // an index into the R5 row.
                ctx.R1 = 5;
                ctx.R1 = ctx.R1 - 6;
                {
                    var _ls11 = ctx.R0;
                    var _rs11 = ctx.R1;
                    var _r0 = _ls11 - _rs11;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls11 >= _rs11;
                    ctx.V = (int)((_ls11 ^ _rs11) & (_ls11 ^ _r0)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020461E6, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020461E0, 1, true);
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02046216, true);
                    goto L_02046216;
                }
L_020461e6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020461E0, 12, true);
                // Reads the word at R5 + 4 × result and uses it to pick a 4-byte entry at
                // 0x020E3008. R5 becomes that entry's address and R1 its first halfword. Example:
                // word 2 gives entry 0x020E3010.
                ctx.R0 = ctx.R0 << 2;
                ctx.R0 = Loads.Word(ctx.R5 + ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463F8);
                ctx.R2 = 0x020E3008;
                ctx.R1 = ctx.R0 << 2;
                {
                    var _ls12 = ctx.R2;
                    var _rs12 = ctx.R1;
                    var _r5 = _ls12 + _rs12;
                    ctx.V = (int)((_ls12 ^ _r5) & (_rs12 ^ _r5)) < 0;
                    ctx.R5 = _r5;
                }
                ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
                // The first halfword × 4 indexes a table of words at 0x02104874. The word found is
                // the second argument to FUN_02025A28, with 10 as the first. C is set from bit 30,
                // the carry out of a left shift by 2.
                ctx.R0 = 10;
                {
                    var _ls13 = ctx.R1 << 2;
                    ctx.N = (int)_ls13 < 0;
                    ctx.Z = _ls13 == 0;
                    ctx.C = (ctx.R1 & (1u << 30)) != 0;
                    ctx.R2 = _ls13;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463FC);
                ctx.R1 = 0x02104874;
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
                ctx.R14 = 0x020461FF;
                Recomp.PushActiveCall(0x020461FE);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020461FE)) return;
L_020461fe:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020461E0, 1, true) + CPUTiming.FetchCycles(0x02046200, 4, true);
                // R5 becomes the entry's second halfword and is passed with 12 to FUN_02025A68. It
                // stays live as the bound compared at L_02046222 and negated at L_0204622a.
                ctx.R5 = Loads.Halfword(ctx.R5 + 2);
                ctx.R0 = 12;
                {
                    var _ls14 = ctx.R5;
                    var _rs14 = 0u;
                    var _r1 = _ls14 + _rs14;
                    ctx.N = (int)_r1 < 0;
                    ctx.Z = _r1 == 0;
                    ctx.C = _r1 < _ls14;
                    ctx.V = (int)((_ls14 ^ _r1) & (_rs14 ^ _r1)) < 0;
                    ctx.R1 = _r1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
                ctx.R14 = 0x02046209;
                Recomp.PushActiveCall(0x02046208);
                Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046208)) return;
L_02046208:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046200, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046400);
                ctx.R0 = 0xCE62D209;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
                ctx.R14 = 0x0204620F;
                Recomp.PushActiveCall(0x0204620E);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204620E)) return;
L_0204620e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046200, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
                ctx.R14 = 0x02046213;
                Recomp.PushActiveCall(0x02046212);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046212)) return;
L_02046212:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046200, 2, true);
                {
                    // Only a FUN_0203C2F8 result of exactly 2 falls through to L_02046216. Any
                    // other value continues to L_0204621e.
                    var _ls15 = ctx.R0;
                    var _rs15 = 2u;
                    var _r0 = _ls15 - _rs15;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls15 >= _rs15;
                    ctx.V = (int)((_ls15 ^ _rs15) & (_ls15 ^ _r0)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204621E, true);
                    goto L_0204621e;
                }
// Loads one constant and falls into L_02046218, which many paths also enter with R0 already
// loaded. From there, R0 goes to FUN_0203C0D8 and control returns to the loop head.
L_02046216:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046200, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046404);
                ctx.R0 = 0xB965E29F;
// Join point reached from L_02046216 and, through L_02046394, from most handlers. It is also a
// NoteBlock point, so pending events are handled here before the call.
L_02046218:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046200, 2, true);
                Recomp.NoteBlock(ctx, 0x02046218);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x02046218);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x0204621D;
                Recomp.PushActiveCall(0x0204621C);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204621C)) return;
L_0204621c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046200, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02046190, true);
                goto L_02046190;
L_0204621e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046200, 1, true) + CPUTiming.FetchCycles(0x02046220, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
                ctx.R14 = 0x02046223;
                Recomp.PushActiveCall(0x02046222);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046222)) return;
L_02046222:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046220, 2, true);
                {
                    // Unsigned compare of the FUN_02075834 result with R5. A result below R5 loads
                    // another constant and rejoins through L_02046394, and a result at or above R5
                    // continues. Example: R5 = 30 with a result of 20 takes the short path.
                    var _ls16 = ctx.R0;
                    var _rs16 = ctx.R5;
                    var _r0 = _ls16 - _rs16;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls16 >= _rs16;
                    ctx.V = (int)((_ls16 ^ _rs16) & (_ls16 ^ _r0)) < 0;
                }
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204622A, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02046220, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046408);
                    ctx.R0 = 0x576B83B3;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02046394, true);
                    goto L_02046394;
                }
L_0204622a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046220, 3, true);
                {
                    // R0 = 0 − R5, the two's-complement negative of R5, which is passed to
                    // FUN_02075840. Example: R5 = 30 passes 0xFFFFFFE2.
                    var _ls17 = 0u;
                    var _rs17 = ctx.R5;
                    var _r0 = _ls17 - _rs17;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls17 >= _rs17;
                    ctx.V = (int)((_ls17 ^ _rs17) & (_ls17 ^ _r0)) < 0;
                    ctx.R0 = _r0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840, true);
                ctx.R14 = 0x02046231;
                Recomp.PushActiveCall(0x02046230);
                Funcs.FUN_02075840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046230)) return;
L_02046230:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046220, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204640C);
                ctx.R0 = 0xC7D49E22;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
                ctx.R14 = 0x02046237;
                Recomp.PushActiveCall(0x02046236);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046236)) return;
L_02046236:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046220, 5, true) + CPUTiming.FetchCycles(0x02046240, 4, true);
                // Same call shape as at the loop head: three zeroed stack slots and R2 = R3 = R4 =
                // 0, but with a different R1 constant. R0 comes from the same literal word,
                // 0x02046410, that L_02046264 reads.
                Memory.Write32(ctx.R13 + 0, ctx.R4);
                Memory.Write32(ctx.R13 + 4, ctx.R4);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046410);
                ctx.R0 = 0xAA9FEE93;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046414);
                ctx.R1 = 0x3396BF29;
                ctx.R2 = ctx.R4;
                {
                    var _ls18 = ctx.R4;
                    var _rs18 = 0u;
                    var _r3 = _ls18 + _rs18;
                    ctx.N = (int)_r3 < 0;
                    ctx.Z = _r3 == 0;
                    ctx.C = _r3 < _ls18;
                    ctx.V = (int)((_ls18 ^ _r3) & (_rs18 ^ _r3)) < 0;
                    ctx.R3 = _r3;
                }
                Memory.Write32(ctx.R13 + 8, ctx.R4);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
                ctx.R14 = 0x02046249;
                Recomp.PushActiveCall(0x02046248);
                Funcs.FUN_02045898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046248)) return;
L_02046248:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046240, 2, true);
                {
                    // A nonzero FUN_02045898 result goes to L_0204628a. A zero result starts a
                    // retry loop, with R5 = R4 − 1 = 0xFFFFFFFF as the sentinel compared at
                    // L_02046278.
                    var _ls19 = ctx.R0;
                    var _rs19 = 0u;
                    var _r0 = _ls19 - _rs19;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls19 >= _rs19;
                    ctx.V = (int)((_ls19 ^ _rs19) & (_ls19 ^ _r0)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204628A, true);
                    goto L_0204628a;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046240, 1, true);
                ctx.R5 = ctx.R4 - 1;
// Retry loop head. R4 counts passes and is incremented before each FUN_0203C0D8 call. This is also
// a NoteBlock point, so events can run between retries.
L_0204624e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046240, 4, true);
                Recomp.NoteBlock(ctx, 0x0204624E);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x0204624E);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046418);
                ctx.R0 = 0xA71317C7;
                {
                    var _ls20 = ctx.R4;
                    var _rs20 = 1u;
                    var _r4 = _ls20 + _rs20;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0;
                    ctx.C = _r4 < _ls20;
                    ctx.V = (int)((_ls20 ^ _r4) & (_rs20 ^ _r4)) < 0;
                    ctx.R4 = _r4;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x02046257;
                Recomp.PushActiveCall(0x02046256);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046256)) return;
L_02046256:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046240, 2, true);
                {
                    // Signed compare of the counter with 2. The body runs while R4 ≤ 2, so with R4
                    // starting at 0 it runs for R4 = 1 and R4 = 2, at most twice. When R4 reaches
                    // 3, the loop exits to L_02046298 with a constant in R0.
                    var _ls21 = ctx.R4;
                    var _rs21 = 2u;
                    var _r0 = _ls21 - _rs21;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls21 >= _rs21;
                    ctx.V = (int)((_ls21 ^ _rs21) & (_ls21 ^ _r0)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204625E, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02046240, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204641C);
                    ctx.R0 = 0xD779E348;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02046298, true);
                    goto L_02046298;
                }
L_0204625e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046240, 1, true) + CPUTiming.FetchCycles(0x02046260, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046420);
                ctx.R0 = 0x3E1A467D;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
                ctx.R14 = 0x02046265;
                Recomp.PushActiveCall(0x02046264);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046264)) return;
L_02046264:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046260, 10, true);
                // Zeros the stack slots and R2, R3 directly instead of copying R4, because R4 now
                // holds the retry counter.
                ctx.R0 = 0;
                Memory.Write32(ctx.R13 + 0, ctx.R0);
                Memory.Write32(ctx.R13 + 4, ctx.R0);
                Memory.Write32(ctx.R13 + 8, ctx.R0);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046410);
                ctx.R0 = 0xAA9FEE93;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046424);
                ctx.R1 = 0x44918FBF;
                ctx.R2 = 0;
                {
                    var _rs22 = 0u;
                    ctx.N = (int)_rs22 < 0;
                    ctx.Z = _rs22 == 0;
                    ctx.R3 = _rs22;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02045898, true);
                ctx.R14 = 0x02046279;
                Recomp.PushActiveCall(0x02046278);
                Funcs.FUN_02045898(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046278)) return;
L_02046278:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046260, 2, true);
                {
                    // A result of 1, or of R5 (0xFFFFFFFF), ends the retry loop at L_02046280. Any
                    // other value loops back to L_0204624e. Example: a result of 0 on the first
                    // pass retries with R4 = 2.
                    var _ls23 = ctx.R0;
                    var _rs23 = 1u;
                    var _r0 = _ls23 - _rs23;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls23 >= _rs23;
                    ctx.V = (int)((_ls23 ^ _rs23) & (_ls23 ^ _r0)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02046280, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02046260, 2, true);
                    {
                        var _ls24 = ctx.R0;
                        var _rs24 = ctx.R5;
                        var _r0 = _ls24 - _rs24;
                        ctx.N = (int)_r0 < 0;
                        ctx.Z = _r0 == 0;
                        ctx.C = _ls24 >= _rs24;
                        ctx.V = (int)((_ls24 ^ _rs24) & (_ls24 ^ _r0)) < 0;
                    }
                    if (!ctx.Z) {
                        Scheduler.Cycles += CPUTiming.JumpCycles(0x0204624E, true);
                        goto L_0204624e;
                    }
                }
// Retry loop ended on a result of 1 or −1. One FUN_0203C0D8 call is made here and a second at
// L_02046298 with another constant.
L_02046280:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046280, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046428);
                ctx.R0 = 0x491D76EB;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x02046287;
                Recomp.PushActiveCall(0x02046286);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046286)) return;
L_02046286:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046280, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204642C);
                ctx.R0 = 0x39778264;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02046298, true);
                goto L_02046298;
// Reached when the FUN_02045898 call at L_02046236 returned nonzero. Two FUN_0203C0D8 calls are
// made here and a third at L_02046298.
L_0204628a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046280, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046430);
                ctx.R0 = 0xB0D3AEB4;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x02046291;
                Recomp.PushActiveCall(0x02046290);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046290)) return;
L_02046290:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046280, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046434);
                ctx.R0 = 0xD0142751;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x02046297;
                Recomp.PushActiveCall(0x02046296);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046296)) return;
L_02046296:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046280, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046438);
                ctx.R0 = 0xA07ED3DE;
// Common tail for the retry-loop outcomes. It calls FUN_0203C0D8 with the R0 each path loaded,
// then FUN_020C9F60 with 1, 0x3F9 and 0, then returns to the loop head through L_02046392.
L_02046298:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046280, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x0204629D;
                Recomp.PushActiveCall(0x0204629C);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204629C)) return;
L_0204629c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046280, 2, true) + CPUTiming.FetchCycles(0x020462A0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204643C);
                // 0x3F9 is read from the literal word at 0x0204643C, which L_020462a8 and
                // L_020463a8 also use. L_02046338 reaches the same value as 0x3FD − 4.
                ctx.R1 = 0x3F9;
                ctx.R0 = 1;
                {
                    var _rs25 = 0u;
                    ctx.N = (int)_rs25 < 0;
                    ctx.Z = _rs25 == 0;
                    ctx.R2 = _rs25;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60, true);
                ctx.R14 = 0x020462A7;
                Recomp.PushActiveCall(0x020462A6);
                Funcs.FUN_020C9F60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020462A6)) return;
L_020462a6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462A0, 1, true);
                // L_02046392 loads one more constant, which FUN_0203C0D8 receives at L_02046218
                // before the loop head.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02046392, true);
                goto L_02046392;
// Jump-table handler. FUN_020C9EE4 receives 0x3F9 and R4 = 0. A zero result goes to L_02046340,
// which loads a constant and returns to the loop head through L_02046218.
L_020462a8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462A0, 4, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204643C);
                ctx.R0 = 0x3F9;
                {
                    var _ls26 = ctx.R4;
                    var _rs26 = 0u;
                    var _r1 = _ls26 + _rs26;
                    ctx.N = (int)_r1 < 0;
                    ctx.Z = _r1 == 0;
                    ctx.C = _r1 < _ls26;
                    ctx.V = (int)((_ls26 ^ _r1) & (_rs26 ^ _r1)) < 0;
                    ctx.R1 = _r1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9EE4, true);
                ctx.R14 = 0x020462B1;
                Recomp.PushActiveCall(0x020462B0);
                Funcs.FUN_020C9EE4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020462B0)) return;
L_020462b0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462A0, 2, true);
                {
                    var _ls27 = ctx.R0;
                    var _rs27 = 0u;
                    var _r0 = _ls27 - _rs27;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls27 >= _rs27;
                    ctx.V = (int)((_ls27 ^ _rs27) & (_ls27 ^ _r0)) < 0;
                }
                if (ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02046340, true);
                    goto L_02046340;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462A0, 3, true);
                {
                    // FUN_02034920 is called with 100. Its result is kept in R5 as the threshold
                    // that the collected bytes are compared against below.
                    var _rs28 = 100u;
                    ctx.N = (int)_rs28 < 0;
                    ctx.Z = _rs28 == 0;
                    ctx.R0 = _rs28;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02034920, true);
                ctx.R14 = 0x020462BB;
                Recomp.PushActiveCall(0x020462BA);
                Funcs.FUN_02034920(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020462BA)) return;
L_020462ba:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462A0, 1, true);
                ctx.R5 = ctx.R0;
// Inner loop over R4 = 0, 1, 2. Each pass has FUN_020460F8 fill the buffer at SP+20 for index R7 +
// R4, and copies the buffer's first byte to SP+16 + R4. Example: R7 = 13 queries 13, 14 and 15.
L_020462bc:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462A0, 2, true) + CPUTiming.FetchCycles(0x020462C0, 3, true);
                Recomp.NoteBlock(ctx, 0x020462BC);
                if (Scheduler.Cycles >= Scheduler.NextEvent) Recomp.HandleEvents(ctx, 0x020462BC);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046440);
                ctx.R0 = 0x02132694;
                {
                    var _ls29 = ctx.R7;
                    var _rs29 = ctx.R4;
                    var _r1 = _ls29 + _rs29;
                    ctx.N = (int)_r1 < 0;
                    ctx.Z = _r1 == 0;
                    ctx.C = _r1 < _ls29;
                    ctx.V = (int)((_ls29 ^ _r1) & (_rs29 ^ _r1)) < 0;
                    ctx.R1 = _r1;
                }
                ctx.R2 = ctx.R13 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020460F8, true);
                ctx.R14 = 0x020462C7;
                Recomp.PushActiveCall(0x020462C6);
                Funcs.FUN_020460F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020462C6)) return;
L_020462c6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462C0, 7, true);
                ctx.R0 = ctx.R13 + 16;
                ctx.R1 = Memory.Read8(ctx.R0 + 4);
                ctx.R0 = ctx.R13 + 16;
                // Stores the byte at SP+20, read through SP+16 + 4, into SP+16 + R4. Over the
                // three passes, SP+16, SP+17 and SP+18 each collect one byte.
                Memory.Write8(ctx.R0 + ctx.R4, (byte)ctx.R1);
                ctx.R4 = ctx.R4 + 1;
                {
                    // Signed compare with 3, where N ≠ V means 'less than'. The loop continues
                    // while R4 < 3, so it makes exactly three passes.
                    var _ls30 = ctx.R4;
                    var _rs30 = 3u;
                    var _r0 = _ls30 - _rs30;
                    ctx.N = (int)_r0 < 0;
                    ctx.V = (int)((_ls30 ^ _rs30) & (_ls30 ^ _r0)) < 0;
                }
                if (ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020462BC, true);
                    goto L_020462bc;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462C0, 6, true) + CPUTiming.FetchCycles(0x020462E0, 2, true);
                ctx.R0 = ctx.R13 + 16;
                ctx.R0 = Memory.Read8(ctx.R0);
                // R1 starts at 0. It is replaced by 1 when the byte at SP+17 is greater than R5,
                // then by 2 when the byte at SP+18 is, as signed compares, so the later test wins.
                // Example: R5 = 40 with bytes 60 and 50 picks 2.
                ctx.R1 = 0;
                ctx.R0 = ctx.R13 + 16;
                ctx.R0 = Memory.Read8(ctx.R0 + 1);
                {
                    var _ls31 = ctx.R0;
                    var _rs31 = ctx.R5;
                    var _r0 = _ls31 - _rs31;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.V = (int)((_ls31 ^ _rs31) & (_ls31 ^ _r0)) < 0;
                }
                // Z or N ≠ V means 'less than or equal', which skips the assignment. A byte equal
                // to R5 therefore keeps the earlier choice.
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020462E6, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020462E0, 1, true);
                    ctx.R1 = 1;
                }
L_020462e6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462E0, 4, true);
                ctx.R0 = ctx.R13 + 16;
                ctx.R0 = Memory.Read8(ctx.R0 + 2);
                {
                    var _ls32 = ctx.R0;
                    var _rs32 = ctx.R5;
                    var _r0 = _ls32 - _rs32;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.V = (int)((_ls32 ^ _rs32) & (_ls32 ^ _r0)) < 0;
                }
                if (ctx.Z || ctx.N != ctx.V) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x020462F0, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x020462E0, 1, true);
                    ctx.R1 = 2;
                }
L_020462f0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462E0, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046440);
                // Calls FUN_020460F8 once more with R7 + choice. The buffer at SP+20 then holds
                // the data for the chosen index, whose offset 2 is read at L_0204630a.
                ctx.R0 = 0x02132694;
                {
                    var _ls33 = ctx.R7;
                    var _rs33 = ctx.R1;
                    var _r1 = _ls33 + _rs33;
                    ctx.N = (int)_r1 < 0;
                    ctx.Z = _r1 == 0;
                    ctx.C = _r1 < _ls33;
                    ctx.V = (int)((_ls33 ^ _r1) & (_rs33 ^ _r1)) < 0;
                    ctx.R1 = _r1;
                }
                ctx.R2 = ctx.R13 + 20;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020460F8, true);
                ctx.R14 = 0x020462FB;
                Recomp.PushActiveCall(0x020462FA);
                Funcs.FUN_020460F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020462FA)) return;
L_020462fa:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020462E0, 3, true) + CPUTiming.FetchCycles(0x02046300, 1, true);
                // R0 = 2 << 10 = 0x800 is the argument to FUN_02026998. C takes bit 22, the carry
                // out of a left shift by 10. The result is kept in R4 and passed to each call up
                // to L_02046338.
                ctx.R0 = 2;
                {
                    var _ls34 = ctx.R0 << 10;
                    ctx.N = (int)_ls34 < 0;
                    ctx.Z = _ls34 == 0;
                    ctx.C = (ctx.R0 & (1u << 22)) != 0;
                    ctx.R0 = _ls34;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026998, true);
                ctx.R14 = 0x02046303;
                Recomp.PushActiveCall(0x02046302);
                Funcs.FUN_02026998(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046302)) return;
L_02046302:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046300, 4, true);
                // FUN_0203C1A0 receives the FUN_02026998 result, still in R0, and the address
                // 0x020FECF4 in R1.
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046444);
                ctx.R1 = 0x020FECF4;
                {
                    var _ls35 = ctx.R0;
                    var _rs35 = 0u;
                    var _r4 = _ls35 + _rs35;
                    ctx.N = (int)_r4 < 0;
                    ctx.Z = _r4 == 0;
                    ctx.C = _r4 < _ls35;
                    ctx.V = (int)((_ls35 ^ _r4) & (_rs35 ^ _r4)) < 0;
                    ctx.R4 = _r4;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0, true);
                ctx.R14 = 0x0204630B;
                Recomp.PushActiveCall(0x0204630A);
                Funcs.FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204630A)) return;
L_0204630a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046300, 8, true);
                // R1 is the halfword at SP+16 + 6 = SP+22, which is offset 2 of the buffer that
                // the last FUN_020460F8 call filled.
                ctx.R1 = ctx.R13 + 16;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046448);
                ctx.R5 = 0x3FD;
                ctx.R1 = Loads.Halfword(ctx.R1 + 6);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204644C);
                // FUN_02044A64 receives 0x020FDAFD, that halfword, R4 + 6 and R3 = 0x3FD. R5 keeps
                // 0x3FD so that L_02046338 can derive 0x3F9 from it.
                ctx.R0 = 0x020FDAFD;
                ctx.R2 = ctx.R4 + 6;
                {
                    var _ls36 = ctx.R5;
                    var _rs36 = 0u;
                    var _r3 = _ls36 + _rs36;
                    ctx.N = (int)_r3 < 0;
                    ctx.Z = _r3 == 0;
                    ctx.C = _r3 < _ls36;
                    ctx.V = (int)((_ls36 ^ _r3) & (_rs36 ^ _r3)) < 0;
                    ctx.R3 = _r3;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02044A64, true);
                ctx.R14 = 0x0204631B;
                Recomp.PushActiveCall(0x0204631A);
                Funcs.FUN_02044A64(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204631A)) return;
L_0204631a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046300, 3, true);
                {
                    var _ls37 = ctx.R4;
                    var _rs37 = 0u;
                    var _r0 = _ls37 + _rs37;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _r0 < _ls37;
                    ctx.V = (int)((_ls37 ^ _r0) & (_rs37 ^ _r0)) < 0;
                    ctx.R0 = _r0;
                }
                // FUN_02025A54 receives R4. Its result is doubled and added to R4 to form R0 for
                // the next FUN_0203C1A0 call. Example: a result of 5 gives R4 + 10.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A54, true);
                ctx.R14 = 0x02046321;
                Recomp.PushActiveCall(0x02046320);
                Funcs.FUN_02025A54(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046320)) return;
L_02046320:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046320, 5, true);
                ctx.R0 = ctx.R0 << 1;
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046450);
                ctx.R1 = 0x020FECFC;
                {
                    var _ls38 = ctx.R4;
                    var _rs38 = ctx.R0;
                    var _r0 = _ls38 + _rs38;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _r0 < _ls38;
                    ctx.V = (int)((_ls38 ^ _r0) & (_rs38 ^ _r0)) < 0;
                    ctx.R0 = _r0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C1A0, true);
                ctx.R14 = 0x0204632B;
                Recomp.PushActiveCall(0x0204632A);
                Funcs.FUN_0203C1A0(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204632A)) return;
L_0204632a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046320, 4, true);
                ctx.R0 = 0;
                {
                    var _ls39 = ctx.R4;
                    var _rs39 = 0u;
                    var _r1 = _ls39 + _rs39;
                    ctx.N = (int)_r1 < 0;
                    ctx.Z = _r1 == 0;
                    ctx.C = _r1 < _ls39;
                    ctx.V = (int)((_ls39 ^ _r1) & (_rs39 ^ _r1)) < 0;
                    ctx.R1 = _r1;
                }
                // FUN_0205CE78 receives 0 and R4, then FUN_02026CE8 receives R4. These are the
                // last uses of the FUN_02026998 result.
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205CE78, true);
                ctx.R14 = 0x02046333;
                Recomp.PushActiveCall(0x02046332);
                Funcs.FUN_0205CE78(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046332)) return;
L_02046332:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046320, 3, true);
                {
                    var _ls40 = ctx.R4;
                    var _rs40 = 0u;
                    var _r0 = _ls40 + _rs40;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _r0 < _ls40;
                    ctx.V = (int)((_ls40 ^ _r0) & (_rs40 ^ _r0)) < 0;
                    ctx.R0 = _r0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02026CE8, true);
                ctx.R14 = 0x02046339;
                Recomp.PushActiveCall(0x02046338);
                Funcs.FUN_02026CE8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046338)) return;
L_02046338:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046320, 4, true);
                // Sets up FUN_020C9F60 with R0 = 0, R1 = 0x3FD − 4 = 0x3F9 and R2 = 0, using the
                // call shared with L_020463a8 at L_020463ae, which then returns to the loop head.
                ctx.R0 = 0;
                {
                    var _ls41 = ctx.R5;
                    var _rs41 = 4u;
                    var _r1 = _ls41 - _rs41;
                    ctx.C = _ls41 >= _rs41;
                    ctx.V = (int)((_ls41 ^ _rs41) & (_ls41 ^ _r1)) < 0;
                    ctx.R1 = _r1;
                }
                {
                    var _rs42 = 0u;
                    ctx.N = (int)_rs42 < 0;
                    ctx.Z = _rs42 == 0;
                    ctx.R2 = _rs42;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020463AE, true);
                goto L_020463ae;
// Handler end when FUN_020C9EE4 returned 0. One constant goes to FUN_0203C0D8 at L_02046218 before
// the loop head.
L_02046340:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046340, 2, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046454);
                ctx.R0 = 0xFB397492;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02046394, true);
                goto L_02046394;
// Jump-table handler. FUN_020460A4 receives 0x02132740, the index saved at SP+12, and the buffer
// at SP+24.
L_02046344:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046340, 5, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046458);
                ctx.R0 = 0x02132740;
                ctx.R1 = Loads.Word(ctx.R13 + 12);
                ctx.R2 = ctx.R13 + 24;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020460A4, true);
                ctx.R14 = 0x0204634F;
                Recomp.PushActiveCall(0x0204634E);
                Funcs.FUN_020460A4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204634E)) return;
L_0204634e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046340, 9, true) + CPUTiming.FetchCycles(0x02046360, 5, true);
                ctx.R1 = 14;
                ctx.R0 = ctx.R13 + 16;
                // Reads the byte at SP+30 (SP+16 + 14, offset 6 of the buffer) with sign
                // extension, so values 0x80–0xFF become negative indices. Example: 0xFF gives −1,
                // and 4 × −1 added to 0x020E3008 addresses 0x020E3004.
                ctx.R0 = (uint)(sbyte)Memory.Read8(ctx.R0 + ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463F8);
                // Same lookup as at L_020461e6, indexed by that byte. The entry's first halfword
                // picks a word at 0x02104874 for FUN_02025A28 with 10, and its second halfword
                // goes to R5 and to FUN_02025A68 with 12.
                ctx.R2 = 0x020E3008;
                ctx.R1 = ctx.R0 << 2;
                {
                    var _ls43 = ctx.R2;
                    var _rs43 = ctx.R1;
                    var _r0 = _ls43 + _rs43;
                    ctx.V = (int)((_ls43 ^ _r0) & (_rs43 ^ _r0)) < 0;
                    ctx.R0 = _r0;
                }
                ctx.R1 = Loads.Halfword(ctx.R2 + ctx.R1);
                ctx.R5 = Loads.Halfword(ctx.R0 + 2);
                ctx.R0 = 10;
                {
                    var _ls44 = ctx.R1 << 2;
                    ctx.N = (int)_ls44 < 0;
                    ctx.Z = _ls44 == 0;
                    ctx.C = (ctx.R1 & (1u << 30)) != 0;
                    ctx.R2 = _ls44;
                }
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463FC);
                ctx.R1 = 0x02104874;
                ctx.R1 = Loads.Word(ctx.R1 + ctx.R2);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A28, true);
                ctx.R14 = 0x0204636B;
                Recomp.PushActiveCall(0x0204636A);
                Funcs.FUN_02025A28(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204636A)) return;
L_0204636a:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046360, 4, true);
                ctx.R0 = 12;
                {
                    var _ls45 = ctx.R5;
                    var _rs45 = 0u;
                    var _r1 = _ls45 + _rs45;
                    ctx.N = (int)_r1 < 0;
                    ctx.Z = _r1 == 0;
                    ctx.C = _r1 < _ls45;
                    ctx.V = (int)((_ls45 ^ _r1) & (_rs45 ^ _r1)) < 0;
                    ctx.R1 = _r1;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02025A68, true);
                ctx.R14 = 0x02046373;
                Recomp.PushActiveCall(0x02046372);
                Funcs.FUN_02025A68(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046372)) return;
L_02046372:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046360, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204645C);
                ctx.R0 = 0x4E70B2F2;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C160, true);
                ctx.R14 = 0x02046379;
                Recomp.PushActiveCall(0x02046378);
                Funcs.FUN_0203C160(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046378)) return;
L_02046378:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046360, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C2F8, true);
                ctx.R14 = 0x0204637D;
                Recomp.PushActiveCall(0x0204637C);
                Funcs.FUN_0203C2F8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204637C)) return;
L_0204637c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046360, 2, true);
                {
                    // A FUN_0203C2F8 result of 2 takes the short path through L_0204638e. Any
                    // other value first compares the FUN_02075834 result with R5.
                    var _ls46 = ctx.R0;
                    var _rs46 = 2u;
                    var _r0 = _ls46 - _rs46;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls46 >= _rs46;
                    ctx.V = (int)((_ls46 ^ _rs46) & (_ls46 ^ _r0)) < 0;
                }
                if (!ctx.Z) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02046384, true);
                } else {
                    Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 2, true);
                    Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046460);
                    ctx.R0 = 0xDECFAF63;
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x0204638E, true);
                    goto L_0204638e;
                }
L_02046384:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075834, true);
                ctx.R14 = 0x02046389;
                Recomp.PushActiveCall(0x02046388);
                Funcs.FUN_02075834(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046388)) return;
L_02046388:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 2, true);
                {
                    // Unsigned compare: a FUN_02075834 result at or above R5 goes to L_02046396. A
                    // result below R5 loads a constant and rejoins at L_0204638e.
                    var _ls47 = ctx.R0;
                    var _rs47 = ctx.R5;
                    var _r0 = _ls47 - _rs47;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls47 >= _rs47;
                    ctx.V = (int)((_ls47 ^ _rs47) & (_ls47 ^ _r0)) < 0;
                }
                if (ctx.C) {
                    Scheduler.Cycles += CPUTiming.JumpCycles(0x02046396, true);
                    goto L_02046396;
                }
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046408);
                ctx.R0 = 0x576B83B3;
// Shared tail. It calls FUN_0203C0D8 with the R0 of the path, loads another constant at
// L_02046392, and calls FUN_0203C0D8 again at L_02046218 before the loop head.
L_0204638e:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x02046393;
                Recomp.PushActiveCall(0x02046392);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x02046392)) return;
L_02046392:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046464);
                ctx.R0 = 0x206CB325;
L_02046394:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02046218, true);
                goto L_02046218;
// Handler end for a result at or above R5. It makes two FUN_0203C0D8 calls, calls FUN_02075840
// with −R5, then calls FUN_020C9F60 with 1, 0x3F9 and R4, which is still 0 from the loop head.
L_02046396:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046468);
                ctx.R0 = 0xA9C89FF5;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x0204639D;
                Recomp.PushActiveCall(0x0204639C);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x0204639C)) return;
L_0204639c:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x02046380, 2, true) + CPUTiming.FetchCycles(0x020463A0, 1, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x02046464);
                ctx.R0 = 0x206CB325;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x020463A3;
                Recomp.PushActiveCall(0x020463A2);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020463A2)) return;
L_020463a2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020463A0, 3, true);
                {
                    var _ls48 = 0u;
                    var _rs48 = ctx.R5;
                    var _r0 = _ls48 - _rs48;
                    ctx.N = (int)_r0 < 0;
                    ctx.Z = _r0 == 0;
                    ctx.C = _ls48 >= _rs48;
                    ctx.V = (int)((_ls48 ^ _rs48) & (_ls48 ^ _r0)) < 0;
                    ctx.R0 = _r0;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02075840, true);
                ctx.R14 = 0x020463A9;
                Recomp.PushActiveCall(0x020463A8);
                Funcs.FUN_02075840(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020463A8)) return;
L_020463a8:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020463A0, 3, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204643C);
                ctx.R1 = 0x3F9;
                ctx.R0 = 1;
                {
                    var _ls49 = ctx.R4;
                    var _rs49 = 0u;
                    var _r2 = _ls49 + _rs49;
                    ctx.N = (int)_r2 < 0;
                    ctx.Z = _r2 == 0;
                    ctx.C = _r2 < _ls49;
                    ctx.V = (int)((_ls49 ^ _r2) & (_rs49 ^ _r2)) < 0;
                    ctx.R2 = _r2;
                }
// FUN_020C9F60 call site shared by L_02046338 (R0 = 0, R2 = 0) and L_020463a8 (R0 = 1, R2 = R4).
// Both return to the loop head afterwards.
L_020463ae:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020463A0, 2, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x020C9F60, true);
                ctx.R14 = 0x020463B3;
                Recomp.PushActiveCall(0x020463B2);
                Funcs.FUN_020C9F60(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020463B2)) return;
L_020463b2:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020463A0, 1, true);
                Scheduler.Cycles += CPUTiming.JumpCycles(0x02046190, true);
                goto L_02046190;
// Exit path, reached when FUN_02045898 returns a value above 3 or when a table entry points here.
// It sets the halfword at 0x020FCDEE to 1 and calls FUN_0203C0D8 with a constant.
L_020463b4:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020463A0, 6, true);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x020463D4);
                ctx.R0 = 0x020FCDEC;
                {
                    var _rs50 = 1u;
                    ctx.N = (int)_rs50 < 0;
                    ctx.Z = _rs50 == 0;
                    ctx.R1 = _rs50;
                }
                Memory.Write16(ctx.R0 + 2, (ushort)ctx.R1);
                Scheduler.Cycles += CPUTiming.ReadWordCycles(0x0204646C);
                ctx.R0 = 0x2701773C;
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0203C0D8, true);
                ctx.R14 = 0x020463C1;
                Recomp.PushActiveCall(0x020463C0);
                Funcs.FUN_0203C0D8(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020463C0)) return;
// Also entered directly when R6 is zero. It calls FUN_0205C7B4 and then FUN_0205C264 with 0, the
// counterpart of the R0 = 1 calls in the setup phase.
L_020463c0:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020463C0, 3, true);
                {
                    var _rs51 = 0u;
                    ctx.N = (int)_rs51 < 0;
                    ctx.Z = _rs51 == 0;
                    ctx.R0 = _rs51;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C7B4, true);
                ctx.R14 = 0x020463C7;
                Recomp.PushActiveCall(0x020463C6);
                Funcs.FUN_0205C7B4(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020463C6)) return;
L_020463c6:
                Scheduler.Cycles += CPUTiming.FetchCycles(0x020463C0, 3, true);
                {
                    var _rs52 = 0u;
                    ctx.N = (int)_rs52 < 0;
                    ctx.Z = _rs52 == 0;
                    ctx.R0 = _rs52;
                }
                Scheduler.Cycles += CPUTiming.JumpCycles(0x0205C264, true);
                ctx.R14 = 0x020463CD;
                Recomp.PushActiveCall(0x020463CC);
                Funcs.FUN_0205C264(ctx);
                Recomp.PopActiveCall();
                if (Recomp.IsUnwinding && !Recomp.TryResumeAt(0x020463CC)) return;
L_020463cc:
                Scheduler.Cycles += 0x01 + CPUTiming.FetchCycles(0x020463C0, 3, true);
                {
                    // The value left in R0 on this normal return is 0.
                    var _rs53 = 0u;
                    ctx.N = (int)_rs53 < 0;
                    ctx.Z = _rs53 == 0;
                    ctx.R0 = _rs53;
                }
                // Releases the 48-byte local area, then reads the six saved words in the
                // prologue's layout. R3 gets its pushed value back, and the saved return address
                // goes to a local instead of the program counter.
                ctx.R13 = ctx.R13 + 48;
                var _base54 = ctx.R13;
                var _addr54 = _base54 + 0;
                ctx.R3 = Memory.Read32(_addr54);
                ctx.R4 = Memory.Read32(_addr54 + 4);
                ctx.R5 = Memory.Read32(_addr54 + 8);
                ctx.R6 = Memory.Read32(_addr54 + 12);
                ctx.R7 = Memory.Read32(_addr54 + 16);
                var _r14_54 = Memory.Read32(_addr54 + 20);
                Scheduler.Cycles -= CPUTiming.SequentialSaving(_addr54, 6, false);
                ctx.R13 = _base54 + 24;
                // The branch cost uses bit 0 of the popped address as its Thumb flag. Every other
                // timing call in this method passes true for that flag.
                Scheduler.Cycles += CPUTiming.JumpCycles(_r14_54, (_r14_54 & 1u) != 0);
                // If the popped address equals the caller's return address from entry, the method
                // just returns. Otherwise, an address matching a label here continues at that
                // label, and a non-label address inside 0x0204614E–0x0204646F throws JumpError.
                // Any other address is followed with IndirectJump and TailJump.
                if ((_r14_54 & ~1u) != r14) {
                    switch (_r14_54 & ~1u) {
                    case 0x02046190: goto L_02046190;
                    case 0x020461AA: goto L_020461aa;
                    case 0x020461BE: goto L_020461be;
                    case 0x020461C4: goto L_020461c4;
                    case 0x020461E6: goto L_020461e6;
                    case 0x02046216: goto L_02046216;
                    case 0x02046218: goto L_02046218;
                    case 0x0204621E: goto L_0204621e;
                    case 0x0204622A: goto L_0204622a;
                    case 0x0204624E: goto L_0204624e;
                    case 0x0204625E: goto L_0204625e;
                    case 0x02046280: goto L_02046280;
                    case 0x0204628A: goto L_0204628a;
                    case 0x02046298: goto L_02046298;
                    case 0x020462A8: goto L_020462a8;
                    case 0x020462BC: goto L_020462bc;
                    case 0x020462E6: goto L_020462e6;
                    case 0x020462F0: goto L_020462f0;
                    case 0x02046340: goto L_02046340;
                    case 0x02046344: goto L_02046344;
                    case 0x02046384: goto L_02046384;
                    case 0x0204638E: goto L_0204638e;
                    case 0x02046392: goto L_02046392;
                    case 0x02046394: goto L_02046394;
                    case 0x02046396: goto L_02046396;
                    case 0x020463AE: goto L_020463ae;
                    case 0x020463B4: goto L_020463b4;
                    case 0x020463C0: goto L_020463c0;
                    default:
                        // Unsigned subtraction makes one compare cover both bounds, because
                        // addresses below 0x0204614E wrap to large values and fail the test.
                        // Example: 0x02046200 − 0x0204614E = 0xB2, which is inside the range.
                        if ((_r14_54 & ~1u) - 0x0204614Eu < 0x322u) throw Recomp.JumpError("FUN_0204614C", 0x020463D0, _r14_54);
                        // R14 is saved before IndirectJump so that TailJump receives both that
                        // saved value and the entry return address r14.
                        var _save55 = ctx.R14;
                        Recomp.IndirectJump(ctx, _r14_54);
                        Recomp.TailJump(ctx, _save55, r14);
                        break;
                    }
                }
                // Copies bit 0 of the return address into CPSR bit 5, the Thumb state bit.
                ctx.WriteCPSR((ctx.CPSR & ~0x20u) | (_r14_54 & 1u) << 5, 0xFF);
            }
        }
    }
}
