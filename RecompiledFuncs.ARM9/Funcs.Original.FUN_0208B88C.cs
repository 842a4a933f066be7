/*
 * Runs one guest ARM9 routine on the emulated registers in ctx and on emulated memory. It charges
 * scheduler cycles for every stretch of guest code it runs and services due events at block
 * starts. It saves R3–R7 and the return address, and reserves 128 bytes of locals. A zero R1 is
 * replaced from a table with a 176-byte stride, and fields of the record at R0 are written. R2 is
 * then used as a 0–7 index into a halfword jump table that picks one of eight handlers. The
 * handlers write into the table entry chosen by the words at 35282072+100 or +104 and call helper
 * routines. Each call's return point has a label, so a pending resume or TryResumeAt can re-enter
 * mid-routine. The shared epilogue either returns, jumps to a label here, or passes the popped
 * address to IndirectJump.
 */
namespace RecompiledFuncs.ARM9 {
  public static partial class Funcs {
    public static partial class Original {
      /// <summary>
      /// Works entirely through ctx and the global Memory and Scheduler state. On entry R0 points
      /// at a record, R1 is a value to store (zero means "take it from the table"), and R2 is the
      /// handler index. Nothing is returned in C#: results are left in guest memory and registers.
      /// </summary>
      public static void FUN_0208B88C(LibRecomp.RecompContext ctx) { //!ns:ARM9
        // Reports entry at this routine's own guest address before any resume or cycle work.
        LibRecomp.ARM9.Recomp.NoteEntry(34125964u); //!line:730
        // Keeps the caller's return address with bit 0 cleared. The epilogue compares the popped
        // address against it to tell a normal return from a redirected one.
        uint r15_16 = ctx.R14 & 4294967294u; //!line:17
        // On resume, each candidate guest address is offered to TakePendingResume in order, and
        // the first one accepted jumps to its label. If none is accepted, execution falls through
        // into the normal entry path below.
        if (LibRecomp.ARM9.Recomp.HasPendingResume) { //!line:825
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34125990u)) goto L0; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34125996u)) goto L1; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126030u)) goto L2; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126040u)) goto L3; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126046u)) goto L4; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126052u)) goto L5; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126080u)) goto L6; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126096u)) goto L7; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126106u)) goto L8; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126130u)) goto L9; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126150u)) goto L10; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126154u)) goto L11; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126170u)) goto L12; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126184u)) goto L13; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126186u)) goto L14; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126200u)) goto L15; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126214u)) goto L16; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126224u)) goto L17; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126252u)) goto L18; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126262u)) goto L19; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126286u)) goto L20; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126288u)) goto L21; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126308u)) goto L22; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126316u)) goto L23; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126338u)) goto L24; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126358u)) goto L25; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126378u)) goto L26; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126408u)) goto L27; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126428u)) goto L28; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126440u)) goto L29; //!line:826
          if (LibRecomp.ARM9.Recomp.TakePendingResume(34126444u)) goto L30; //!line:826
        } //!line:827
        // Charges the fetch cost of the entry block before the event check, so a due event is seen
        // at the start of this block.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34125952u, 9, true); //!line:23
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34125964u); //!line:724
        // Events are serviced whenever the accumulated cycle count has reached the next scheduled
        // event. The same test is repeated at the top of each loop iteration and after calls.
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34125964u); //!line:725
        // Builds a 24-byte frame below the incoming SP holding R3, R4, R5, R6, R7 and R14 at
        // offsets 0 to 20. The pop at L30 reads the same offsets in the same order, so this layout
        // must stay in step with it.
        uint r13_17 = ctx.R13; //!line:26
        uint frame = r13_17 - 24u; //!line:27
        NTRModern.ARM9.Memory.Write32(frame, ctx.R3); //!line:28
        NTRModern.ARM9.Memory.Write32(frame + 4u, ctx.R4); //!line:29
        NTRModern.ARM9.Memory.Write32(frame + 8u, ctx.R5); //!line:30
        NTRModern.ARM9.Memory.Write32(frame + 12u, ctx.R6); //!line:31
        NTRModern.ARM9.Memory.Write32(frame + 16u, ctx.R7); //!line:32
        NTRModern.ARM9.Memory.Write32(frame + 20u, ctx.R14); //!line:33
        // Subtracts the saving for six sequential stores; the pop in the epilogue makes the
        // matching subtraction.
        NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(frame, 6, true); //!line:34
        ctx.R13 = r13_17 - 24u; //!line:35
        // Reserves 128 bytes of locals after the saved registers. SP+4 holds a saved word,
        // SP+8..SP+15 an 8-byte copy, SP+16 a buffer passed to FUN_0206B9A8, and SP+124 a word
        // read after that call.
        ctx.R13 = ctx.R13 - 128u; //!line:39
        // Moves the arguments into callee-saved registers so they survive the helper calls. R4 is
        // the record pointer, R5 the value, and R7 the index. R6 becomes 35282072, whose words at
        // +100 and +104 are table indices.
        ctx.R5 = ctx.R1; //!line:41
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126448u); //!line:58
        ctx.R3 = 35282666u; //!line:43
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126452u); //!line:58
        ctx.R6 = 35282072u; //!line:44
        ctx.R4 = ctx.R0; //!line:45
        ctx.R7 = ctx.R2; //!line:46
        uint a_0 = ctx.R5; //!line:47
        // Only a zero R1 triggers the table lookup; any other value is used as given.
        ctx.Z = a_0 == 0u; //!line:48
        uint r0_1; //!line:58
        if (!ctx.Z) //!line:48
        { //!line:49
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34125990u, true); //!line:56
        } //!line:49
        else //!line:58
        { //!line:51
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34125952u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34125984u, 3, true); //!line:53
          // The index word at 35282072+104 selects a 176-byte entry. For index 2 the signed
          // halfword is read from 35282666 + 2*176 = 35283018, and it replaces the zero value in
          // R5.
          ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104u); //!line:52
          ctx.R0 = 176u; //!line:54
          r0_1 = ctx.R1 * ctx.R0; //!line:55
          ctx.R0 = r0_1; //!line:57
          ctx.R5 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R3 + ctx.R0); //!line:56
        } //!line:59
        L0: ; //!line:60
        // Sets up an 8-byte copy: R2 is the source at 34537996, R1 is the destination SP+8, and R0
        // is the remaining count.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34125984u, 3, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126456u); //!line:61
        ctx.R2 = 34537996u; //!line:60
        ctx.R1 = ctx.R13 + 8u; //!line:63
        ctx.R0 = 8u; //!line:65
        // Copies one byte per pass and counts R0 down. The pass that brings R0 from 1 to 0 is the
        // last, so exactly 8 bytes land in SP+8..SP+15. Each pass starts with an event check.
        L1: ; //!line:66
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34125984u, 6, true); //!line:67
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34125996u); //!line:724
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34125996u); //!line:725
        ctx.R3 = NTRModern.ARM9.Memory.Read8(ctx.R2); //!line:66
        ctx.R2 = ctx.R2 + 1u; //!line:68
        NTRModern.ARM9.Memory.Write8(ctx.R1, (byte)(ctx.R3 & 255u)); //!line:69
        ctx.R1 = ctx.R1 + 1u; //!line:70
        uint a_1 = ctx.R0 - 1u; //!line:71
        ctx.Z = a_1 == 0u; //!line:72
        ctx.R0 = a_1; //!line:74
        if (!ctx.Z) //!line:71
        { //!line:75
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34125996u, true); //!line:76
          goto L1; //!line:75
        } //!line:77
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34125984u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126016u, 4, true); //!line:78
        // Stores the value as a halfword at R4+18. The byte at SP+8+R7 of the copied 8 bytes is
        // stored zero-extended as a halfword at R4+22.
        ctx.R0 = ctx.R13 + 8u; //!line:77
        ctx.R0 = NTRModern.ARM9.Memory.Read8(ctx.R0 + ctx.R7); //!line:79
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 18u, (ushort)(ctx.R5 & 65535u)); //!line:80
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 22u, (ushort)(ctx.R0 & 255u)); //!line:81
        // 118 shifted left by 2 gives 472, so the first special case is R5 == 472.
        ctx.R0 = 118u; //!line:83
        ctx.R0 = ctx.R0 << 2; //!line:82
        uint a_2 = ctx.R5; //!line:84
        uint b = ctx.R0; //!line:85
        uint r0_2 = a_2 - b; //!line:86
        ctx.Z = r0_2 == 0u; //!line:88
        ctx.C = a_2 >= b; //!line:87
        ctx.V = (int)((a_2 ^ b) & (a_2 ^ r0_2)) < 0; //!line:86
        if (!ctx.Z) //!line:87
        { //!line:89
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126030u, true); //!line:113
        } //!line:89
        else //!line:91
        { //!line:91
          // When R5 is 472, FUN_020C9F60 is called with R0 = 1 and R1 = 1005 (R2 is set to 0 at
          // L3).
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126016u, 3, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126460u); //!line:96
          ctx.R0 = 1u; //!line:92
          ctx.R1 = 1005u; //!line:97
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126040u, true); //!line:99
          goto L3; //!line:93
        } //!line:94
        L2: ; //!line:95
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126016u, 3, true); //!line:101
        // Reuses R0 = 472 to get 468 for the second special case. Any other value skips the call
        // and goes to L4.
        ctx.R0 = ctx.R0 - 4u; //!line:99
        uint a_3 = ctx.R5; //!line:102
        uint b_0 = ctx.R0; //!line:103
        uint r0_3 = a_3 - b_0; //!line:104
        ctx.Z = r0_3 == 0u; //!line:106
        ctx.C = a_3 >= b_0; //!line:105
        ctx.V = (int)((a_3 ^ b_0) & (a_3 ^ r0_3)) < 0; //!line:104
        if (!ctx.Z) //!line:105
        { //!line:107
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126046u, true); //!line:151
          goto L4; //!line:107
        } //!line:108
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126016u, 2, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126464u); //!line:114
        // When R5 is 468, the same call is made with R1 = 1029 instead.
        ctx.R1 = 1029u; //!line:115
        ctx.R0 = 1u; //!line:111
        L3: ; //!line:116
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126016u, 3, true); //!line:118
        // Clears R2 as the third argument for both special-case calls.
        uint r9 = 0u; //!line:117
        ctx.N = (int)r9 < 0; //!line:119
        ctx.Z = r9 == 0u; //!line:120
        ctx.R2 = r9; //!line:121
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34381664u, true); //!line:122
        // The link value is the return point 34126046 with bit 0 set. PushActiveCall records the
        // call site while the callee runs.
        ctx.R14 = 34126047u; //!line:122
        LibRecomp.ARM9.Recomp.PushActiveCall(34126046u); //!line:792
        Funcs.FUN_020C9F60(ctx); //!line:125
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        // If the callee is unwinding and this routine cannot resume at the call's return point, it
        // returns at once without running its epilogue.
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126046u)) return; //!line:794
        L4: ; //!line:126
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126016u, 1, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126048u, 1, true); //!line:128
        // Bounds the handler index as an unsigned value: R7 above 7 leaves the routine through
        // L30. For example, R7 = 9 gives 9-7 = 2 with C set and Z clear, so it exits, while R7 = 7
        // gives Z set and continues. Negative indices are large as unsigned values and also exit.
        uint a_4 = ctx.R7; //!line:127
        uint b_1 = 7u; //!line:129
        uint r9_1 = a_4 - b_1; //!line:130
        ctx.N = (int)r9_1 < 0; //!line:132
        ctx.Z = r9_1 == 0u; //!line:133
        ctx.C = a_4 >= b_1; //!line:131
        ctx.V = (int)((a_4 ^ b_1) & (a_4 ^ r9_1)) < 0; //!line:130
        if (!ctx.C || ctx.Z) //!line:131
        { //!line:134
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126052u, true); //!line:152
        } //!line:134
        else //!line:136
        { //!line:136
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126048u, 1, true) + LibRecomp.ARM9.CPUTiming.JumpCycles(34126444u, true); //!line:142
          goto L30; //!line:141
        } //!line:142
        L5: ; //!line:143
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126048u, 6, true); //!line:145
        // Doubles the index to address a halfword table entry. The entry for R7 is read at
        // 34126058 + 6 + 2*R7, so index 0 reads 34126064 and index 7 reads 34126078.
        uint a_5 = ctx.R7; //!line:144
        uint a_6 = ctx.R7; //!line:146
        uint r9_2 = a_5 + a_6; //!line:147
        ctx.V = (int)((a_5 ^ r9_2) & (a_6 ^ r9_2)) < 0; //!line:151
        ctx.R0 = r9_2; //!line:147
        ctx.R0 = ctx.R0 + 34126058u; //!line:149
        ctx.R0 = LibRecomp.ARM9.Loads.Halfword(ctx.R0 + 6u); //!line:151
        // Shifting left 16 and then arithmetically right 16 sign-extends the halfword, so table
        // offsets may be negative. C takes bit 15 of the value before the shift.
        ctx.R0 = ctx.R0 << 16; //!line:148
        uint r0_4 = (uint)((int)ctx.R0 >> 16); //!line:151
        ctx.C = (ctx.R0 & 32768u) != 0u; //!line:151
        ctx.R0 = r0_4; //!line:150
        // The target is 34126066 plus the signed offset. For example, an entry of 14 gives
        // 34126080, which is handler L6.
        uint r9_3 = 34126066u + ctx.R0; //!line:155
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r9_3, true); //!line:156
        uint r15_17 = r9_3 & 4294967294u; //!line:153
        // Only eight targets are accepted: L6, L8, L10, L11, L13, L16, L17 and L27. Any other
        // computed address throws SwitchError, which reports the jump site and the raw target.
        if (r15_17 <= 34126154u) { //!line:67
          switch (r15_17) { //!line:67
          case 34126080: goto L6; //!line:67
          case 34126106: goto L8; //!line:67
          case 34126150: goto L10; //!line:67
          case 34126154: goto L11; //!line:67
          } //!line:67
        } //!line:67
        else if (r15_17 <= 34126214u) { //!line:67
          switch (r15_17) { //!line:67
          case 34126184: goto L13; //!line:67
          case 34126214: goto L16; //!line:67
          } //!line:67
        } //!line:67
        else { //!line:67
          switch (r15_17) { //!line:67
          case 34126224: goto L17; //!line:67
          case 34126408: goto L27; //!line:67
          } //!line:67
        } //!line:67
        throw LibRecomp.ARM9.Recomp.SwitchError("FUN_0208B88C", 34126062u, r9_3); //!line:157
        L6: ; //!line:161
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126080u, 8, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126448u); //!line:167
        // Handler L6 takes the entry index from 35282072+104 and converts it to a byte offset of
        // index*176. For index 3 the offset is 528.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104u); //!line:164
        ctx.R1 = 176u; //!line:168
        uint a_7 = ctx.R0; //!line:162
        uint b_2 = 0u; //!line:168
        uint r9_4 = a_7 + b_2; //!line:169
        ctx.C = r9_4 < a_7; //!line:169
        ctx.V = (int)((a_7 ^ r9_4) & (b_2 ^ r9_4)) < 0; //!line:169
        ctx.R2 = r9_4; //!line:163
        uint r0_5 = ctx.R1 * ctx.R2; //!line:172
        ctx.R2 = r0_5; //!line:171
        ctx.N = (int)r0_5 < 0; //!line:172
        ctx.Z = r0_5 == 0u; //!line:173
        ctx.R1 = 35282666u; //!line:167
        // Writes the value into the entry's first halfword at 35282666 + offset. FUN_02087920 is
        // then called with R0 still holding the index word and R2 holding the offset.
        NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R2, (ushort)(ctx.R5 & 65535u)); //!line:175
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34109728u, true); //!line:179
        ctx.R14 = 34126097u; //!line:179
        LibRecomp.ARM9.Recomp.PushActiveCall(34126096u); //!line:792
        Funcs.FUN_02087920(ctx); //!line:181
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126096u)) return; //!line:794
        // Shared tail reached from L6, from L9 and after the six-slot loop. It writes 8 at R4+14
        // and 1 at R4+16, then leaves through the epilogue.
        L7: ; //!line:182
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126080u, 5, true); //!line:184
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34126096u); //!line:724
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34126096u); //!line:725
        ctx.R0 = 8u; //!line:184
        NTRModern.ARM9.Memory.Write8(ctx.R4 + 14u, (byte)(ctx.R0 & 255u)); //!line:186
        uint r0_6 = 1u; //!line:186
        ctx.N = (int)r0_6 < 0; //!line:187
        ctx.Z = r0_6 == 0u; //!line:188
        ctx.R0 = r0_6; //!line:183
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 16u, (ushort)(ctx.R0 & 65535u)); //!line:184
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126444u, true); //!line:190
        goto L30; //!line:189
        L8: ; //!line:188
        // Handler L8 keeps two fields of the entry before overwriting it. The word at entry+6
        // (35282672) is saved to SP+4, and the halfword at entry+70 (35282736) is held in R7.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126080u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126112u, 9, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126468u); //!line:190
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104u); //!line:193
        ctx.R1 = 176u; //!line:197
        ctx.R2 = 35282672u; //!line:201
        uint r0_7 = ctx.R0 * ctx.R1; //!line:200
        ctx.R1 = r0_7; //!line:199
        ctx.N = (int)r0_7 < 0; //!line:200
        ctx.Z = r0_7 == 0u; //!line:201
        ctx.R2 = LibRecomp.ARM9.Loads.Word(ctx.R2 + ctx.R1); //!line:201
        NTRModern.ARM9.Memory.Write32(ctx.R13 + 4u, ctx.R2); //!line:202
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126472u); //!line:194
        ctx.R2 = 35282736u; //!line:203
        ctx.R7 = LibRecomp.ARM9.Loads.Halfword(ctx.R2 + ctx.R1); //!line:203
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126448u); //!line:205
        ctx.R2 = 35282666u; //!line:192
        // Writes the value into the entry's first halfword and calls FUN_02087920. R7 carries the
        // saved halfword across the call, which relies on the callee preserving R7.
        NTRModern.ARM9.Memory.Write16(ctx.R2 + ctx.R1, (ushort)(ctx.R5 & 65535u)); //!line:206
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34109728u, true); //!line:208
        ctx.R14 = 34126131u; //!line:208
        LibRecomp.ARM9.Recomp.PushActiveCall(34126130u); //!line:792
        Funcs.FUN_02087920(ctx); //!line:209
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126130u)) return; //!line:794
        L9: ; //!line:211
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126112u, 7, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126144u, 3, true); //!line:212
        // After the call, the index is reloaded from 35282672+... rather than taken from
        // registers, because the call may change R0–R3; the offset is recomputed as index*176.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104u); //!line:214
        ctx.R0 = 176u; //!line:214
        uint a_8 = ctx.R1; //!line:210
        uint b_3 = 0u; //!line:215
        uint r9_5 = a_8 + b_3; //!line:216
        ctx.C = r9_5 < a_8; //!line:216
        ctx.V = (int)((a_8 ^ r9_5) & (b_3 ^ r9_5)) < 0; //!line:216
        ctx.R2 = r9_5; //!line:211
        uint r0_8 = ctx.R0 * ctx.R2; //!line:219
        ctx.R2 = r0_8; //!line:218
        // Restores the word saved at SP+4 into entry+6 and the saved halfword into entry+70, then
        // rejoins the shared tail at L7.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 4u); //!line:218
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126468u); //!line:224
        ctx.R0 = 35282672u; //!line:224
        NTRModern.ARM9.Memory.Write32(ctx.R0 + ctx.R2, ctx.R1); //!line:225
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126472u); //!line:198
        ctx.R0 = 35282736u; //!line:227
        NTRModern.ARM9.Memory.Write16(ctx.R0 + ctx.R2, (ushort)(ctx.R7 & 65535u)); //!line:228
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126096u, true); //!line:229
        goto L7; //!line:228
        L10: ; //!line:230
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126144u, 2, true); //!line:233
        // Handler L10 takes the index from 35282072+100 and joins L14. It differs from L13 only in
        // which index word is used for the store.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100u); //!line:234
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126186u, true); //!line:235
        goto L14; //!line:235
        L11: ; //!line:236
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126144u, 8, true); //!line:239
        // Handler L11 follows the same steps as L6, using the index at +104, but continues to L12
        // after the call instead of L7.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104u); //!line:237
        ctx.R1 = 176u; //!line:240
        uint a_9 = ctx.R0; //!line:238
        uint b_4 = 0u; //!line:240
        uint r9_6 = a_9 + b_4; //!line:241
        ctx.C = r9_6 < a_9; //!line:241
        ctx.V = (int)((a_9 ^ r9_6) & (b_4 ^ r9_6)) < 0; //!line:241
        ctx.R2 = r9_6; //!line:239
        uint r0_9 = ctx.R1 * ctx.R2; //!line:244
        ctx.R2 = r0_9; //!line:242
        ctx.N = (int)r0_9 < 0; //!line:244
        ctx.Z = r0_9 == 0u; //!line:245
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126448u);
        ctx.R1 = 35282666u; //!line:243
        NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R2, (ushort)(ctx.R5 & 65535u)); //!line:247
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34109728u, true); //!line:249
        ctx.R14 = 34126171u; //!line:249
        LibRecomp.ARM9.Recomp.PushActiveCall(34126170u); //!line:792
        Funcs.FUN_02087920(ctx); //!line:250
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126170u)) return; //!line:794
        L12: ; //!line:254
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126144u, 3, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126176u, 4, true); //!line:256
        // Writes 1 at R4+16 and 8 at R4+14. It then calls FUN_02087204 through L29 with R0 = the
        // +104 index, R1 = 1 and R2 = 128.
        ctx.R1 = 1u; //!line:256
        ctx.R0 = 8u; //!line:258
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 16u, (ushort)(ctx.R1 & 65535u)); //!line:259
        NTRModern.ARM9.Memory.Write8(ctx.R4 + 14u, (byte)(ctx.R0 & 255u)); //!line:258
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104u); //!line:257
        uint r9_7 = 128u; //!line:260
        ctx.N = (int)r9_7 < 0; //!line:261
        ctx.Z = r9_7 == 0u; //!line:262
        ctx.R2 = r9_7; //!line:260
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126440u, true); //!line:258
        goto L29; //!line:258
        L13: ; //!line:259
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126176u, 1, true); //!line:262
        // Handler L13 takes the index from 35282072+104 and falls into L14.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 104u); //!line:260
        L14: ; //!line:264
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126176u, 7, true); //!line:266
        ctx.R1 = 176u; //!line:269
        uint a_10 = ctx.R0; //!line:265
        uint b_5 = 0u; //!line:269
        uint r9_8 = a_10 + b_5; //!line:270
        ctx.C = r9_8 < a_10; //!line:270
        ctx.V = (int)((a_10 ^ r9_8) & (b_5 ^ r9_8)) < 0; //!line:270
        ctx.R2 = r9_8; //!line:266
        uint r0_10 = ctx.R1 * ctx.R2; //!line:273
        ctx.R2 = r0_10; //!line:272
        ctx.N = (int)r0_10 < 0; //!line:273
        ctx.Z = r0_10 == 0u; //!line:274
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126448u);
        ctx.R1 = 35282666u; //!line:268
        // Writes the value into the selected entry's first halfword and calls FUN_02087920.
        NTRModern.ARM9.Memory.Write16(ctx.R1 + ctx.R2, (ushort)(ctx.R5 & 65535u)); //!line:276
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34109728u, true); //!line:278
        ctx.R14 = 34126201u; //!line:278
        LibRecomp.ARM9.Recomp.PushActiveCall(34126200u); //!line:792
        Funcs.FUN_02087920(ctx); //!line:279
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126200u)) return; //!line:794
        L15: ; //!line:283
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126176u, 4, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126208u, 3, true); //!line:284
        // Writes the same R4 fields as L12, then calls FUN_02087204 through L29 with R0 = the +100
        // index, R1 = 1 and R2 = 130.
        ctx.R1 = 1u; //!line:284
        ctx.R0 = 8u; //!line:286
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 16u, (ushort)(ctx.R1 & 65535u)); //!line:287
        NTRModern.ARM9.Memory.Write8(ctx.R4 + 14u, (byte)(ctx.R0 & 255u)); //!line:286
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100u); //!line:285
        uint r9_9 = 130u; //!line:288
        ctx.N = (int)r9_9 < 0; //!line:289
        ctx.Z = r9_9 == 0u; //!line:290
        ctx.R2 = r9_9; //!line:288
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126440u, true); //!line:291
        goto L29; //!line:292
        L16: ; //!line:290
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126208u, 5, true); //!line:293
        // Handler L16 calls FUN_02087204 directly with R0 = the +100 index, R1 = 1 and R2 = 132,
        // then continues to L17.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100u); //!line:291
        ctx.R1 = 1u; //!line:294
        uint r9_10 = 132u; //!line:295
        ctx.N = (int)r9_10 < 0; //!line:296
        ctx.Z = r9_10 == 0u; //!line:297
        ctx.R2 = r9_10; //!line:295
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34107908u, true); //!line:298
        ctx.R14 = 34126225u; //!line:298
        LibRecomp.ARM9.Recomp.PushActiveCall(34126224u); //!line:792
        Funcs.FUN_02087204(ctx); //!line:299
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126224u)) return; //!line:794
        L17: ; //!line:300
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126208u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126240u, 6, true); //!line:303
        // Copies the signed first halfword of the entry selected by the +100 index into R4+18. The
        // index word is kept at SP so it can be read after the coming call.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100u); //!line:301
        ctx.R7 = 176u; //!line:302
        ctx.R1 = ctx.R0; //!line:301
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126448u); //!line:307
        ctx.R0 = 35282666u; //!line:306
        uint r0_11 = ctx.R7 * ctx.R1; //!line:303
        ctx.R1 = r0_11; //!line:305
        ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R1); //!line:307
        ctx.R1 = ctx.R5; //!line:307
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 18u, (ushort)(ctx.R0 & 65535u)); //!line:308
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100u); //!line:309
        // Repoints R6 from the table base to the local buffer at SP+16 and passes it as R0, with
        // R1 = the value, to FUN_0206B9A8. From here on R6 no longer addresses 35282072, and this
        // path does not read the index words through R6 again.
        ctx.R6 = ctx.R13 + 16u; //!line:310
        NTRModern.ARM9.Memory.Write32(ctx.R13, ctx.R0); //!line:309
        uint a_11 = ctx.R6; //!line:311
        uint b_6 = 0u; //!line:311
        uint r9_11 = a_11 + b_6; //!line:312
        ctx.N = (int)r9_11 < 0; //!line:313
        ctx.Z = r9_11 == 0u; //!line:312
        ctx.C = r9_11 < a_11; //!line:312
        ctx.V = (int)((a_11 ^ r9_11) & (b_6 ^ r9_11)) < 0; //!line:313
        ctx.R0 = r9_11; //!line:311
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(33995176u, true); //!line:313
        ctx.R14 = 34126253u; //!line:313
        LibRecomp.ARM9.Recomp.PushActiveCall(34126252u); //!line:792
        Funcs.FUN_0206B9A8(ctx); //!line:314
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126252u)) return; //!line:794
        L18: ; //!line:315
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126240u, 4, true); //!line:317
        // Reads the word at SP+124, which is offset 108 of the buffer at SP+16. R7 becomes 176 -
        // 178 = -2 (0xFFFFFFFE). If the word equals -2, the source base R6 becomes 0; otherwise it
        // stays SP+16.
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 124u); //!line:316
        ctx.R7 = ctx.R7 - 178u; //!line:318
        uint r9_12 = ctx.R0 - ctx.R7; //!line:320
        ctx.Z = r9_12 == 0u; //!line:321
        if (!ctx.Z) //!line:320
        { //!line:322
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126262u, true); //!line:331
        } //!line:322
        else //!line:324
        { //!line:324
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126240u, 1, true); //!line:325
          ctx.R6 = 0u; //!line:324
        } //!line:326
        L19: ; //!line:327
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126240u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126272u, 5, true); //!line:331
        // Rebuilds the byte offset from the index saved at SP. The sign-extended byte at base+27
        // is stored into entry+108 (35282774).
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13); //!line:331
        ctx.R2 = 176u; //!line:329
        uint r0_12 = ctx.R1 * ctx.R2; //!line:332
        ctx.R2 = r0_12; //!line:330
        ctx.R1 = 27u; //!line:328
        ctx.R5 = (uint)(sbyte)NTRModern.ARM9.Memory.Read8(ctx.R6 + ctx.R1); //!line:332
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126476u); //!line:331
        ctx.R3 = 35282774u; //!line:330
        // Sets R1 = 27 - 29 = -2 for the same test, this time on R0, which still holds the word
        // from SP+124.
        ctx.R1 = ctx.R1 - 29u; //!line:334
        NTRModern.ARM9.Memory.Write8(ctx.R3 + ctx.R2, (byte)(ctx.R5 & 255u)); //!line:334
        uint r0_13 = ctx.R0 - ctx.R1; //!line:337
        ctx.Z = r0_13 == 0u; //!line:338
        if (!ctx.Z) //!line:337
        { //!line:339
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126286u, true); //!line:350
        } //!line:339
        else //!line:341
        { //!line:341
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126272u, 2, true); //!line:342
          ctx.R0 = 0u; //!line:341
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126288u, true); //!line:343
          goto L21; //!line:343
        } //!line:344
        L20: ; //!line:345
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126272u, 1, true); //!line:346
        ctx.R0 = ctx.R13 + 16u; //!line:344
        L21: ; //!line:347
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126272u, 8, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126304u, 2, true) + LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126480u); //!line:350
        // The byte at base+28 (base 0 or SP+16, chosen by the -2 test) goes to entry+109
        // (35282775). A zero byte goes to entry+14 (35282680).
        ctx.R1 = NTRModern.ARM9.Memory.Read8(ctx.R0 + 28u); //!line:351
        ctx.R0 = 35282775u; //!line:355
        ctx.R3 = 0u; //!line:352
        NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R2, (byte)(ctx.R1 & 255u)); //!line:356
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126484u); //!line:349
        ctx.R0 = 35282680u; //!line:350
        // Sets up the loop. R1 is the SP+124 word, R0 is -2, and R2 is 35282664 + offset, which is
        // 2 bytes below the entry start. R3 = 0 is the slot counter.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R13 + 124u); //!line:358
        NTRModern.ARM9.Memory.Write8(ctx.R0 + ctx.R2, (byte)(ctx.R3 & 255u)); //!line:353
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126488u); //!line:358
        ctx.R0 = 35282664u; //!line:357
        ctx.R2 = ctx.R0 + ctx.R2; //!line:359
        ctx.R0 = ctx.R3 - 2u; //!line:357
        // Loop over six slots, k = R3 from 0 to 5, with an event check on every pass. Before each
        // field is read, the source base is chosen again by the same -2 test.
        L22: ; //!line:359
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126304u, 3, true); //!line:364
        LibRecomp.ARM9.Recomp.NoteBlock(ctx, 34126308u); //!line:724
        if (NTRModern.ARM9.Scheduler.Cycles >= NTRModern.ARM9.Scheduler.NextEvent) LibRecomp.ARM9.Recomp.HandleEvents(ctx, 34126308u); //!line:725
        ctx.R6 = 0u; //!line:364
        uint r9_13 = ctx.R1 - ctx.R0; //!line:366
        ctx.Z = r9_13 == 0u; //!line:367
        if (ctx.Z) //!line:366
        { //!line:368
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126316u, true); //!line:378
        } //!line:368
        else //!line:370
        { //!line:370
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126304u, 1, true); //!line:371
          ctx.R6 = ctx.R13 + 16u; //!line:370
        } //!line:372
        L23: ; //!line:373
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126304u, 10, true); //!line:375
        ctx.R5 = 6u; //!line:375
        // The slot stride is 6 bytes. For k = 2, R5 = 12: the halfword at base+54+12 is copied to
        // R2+112+12, which is entry+122.
        uint r0_14 = ctx.R3 * ctx.R5; //!line:376
        ctx.R5 = r0_14; //!line:376
        ctx.R6 = ctx.R6 + ctx.R5; //!line:376
        ctx.R7 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 54u); //!line:377
        ctx.R6 = ctx.R2 + ctx.R5; //!line:378
        ctx.R6 = ctx.R6 + 112u; //!line:379
        NTRModern.ARM9.Memory.Write16(ctx.R6, (ushort)(ctx.R7 & 65535u)); //!line:379
        ctx.R6 = 0u; //!line:372
        uint r9_14 = ctx.R1 - ctx.R0; //!line:380
        ctx.Z = r9_14 == 0u; //!line:381
        if (ctx.Z) //!line:380
        { //!line:382
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126338u, true); //!line:392
        } //!line:382
        else //!line:384
        { //!line:384
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126336u, 1, true); //!line:385
          ctx.R6 = ctx.R13 + 16u; //!line:384
        } //!line:386
        L24: ; //!line:387
        // The slot's first byte at base+56+6k is copied to R2+114+6k, which is entry+112+6k.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126336u, 9, true); //!line:389
        ctx.R6 = ctx.R6 + ctx.R5; //!line:388
        ctx.R6 = ctx.R6 + 56u; //!line:389
        ctx.R7 = NTRModern.ARM9.Memory.Read8(ctx.R6); //!line:390
        ctx.R6 = ctx.R2 + ctx.R5; //!line:392
        ctx.R6 = ctx.R6 + 114u; //!line:393
        NTRModern.ARM9.Memory.Write8(ctx.R6, (byte)(ctx.R7 & 255u)); //!line:393
        ctx.R6 = 0u; //!line:386
        uint r9_15 = ctx.R1 - ctx.R0; //!line:394
        ctx.Z = r9_15 == 0u; //!line:395
        if (ctx.Z) //!line:394
        { //!line:396
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126358u, true); //!line:406
        } //!line:396
        else //!line:398
        { //!line:398
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126336u, 1, true); //!line:399
          ctx.R6 = ctx.R13 + 16u; //!line:398
        } //!line:400
        L25: ; //!line:401
        // The slot's second byte at base+57+6k is copied to R2+115+6k.
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126336u, 5, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126368u, 4, true); //!line:403
        ctx.R6 = ctx.R6 + ctx.R5; //!line:402
        ctx.R6 = ctx.R6 + 57u; //!line:403
        ctx.R7 = NTRModern.ARM9.Memory.Read8(ctx.R6); //!line:404
        ctx.R6 = ctx.R2 + ctx.R5; //!line:406
        ctx.R6 = ctx.R6 + 115u; //!line:407
        NTRModern.ARM9.Memory.Write8(ctx.R6, (byte)(ctx.R7 & 255u)); //!line:407
        ctx.R6 = 0u; //!line:400
        uint r9_16 = ctx.R1 - ctx.R0; //!line:408
        ctx.Z = r9_16 == 0u; //!line:409
        if (ctx.Z) //!line:408
        { //!line:410
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126378u, true); //!line:420
        } //!line:410
        else //!line:412
        { //!line:412
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126368u, 1, true); //!line:413
          ctx.R6 = ctx.R13 + 16u; //!line:412
        } //!line:414
        L26: ; //!line:415
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126368u, 11, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126400u, 3, true); //!line:417
        // R7 is recomputed as k*6 because it was overwritten with data above. The halfword at
        // base+58+6k is copied to R2+116+6k.
        ctx.R7 = 6u; //!line:417
        uint r0_15 = ctx.R3 * ctx.R7; //!line:418
        ctx.R7 = r0_15; //!line:418
        ctx.R6 = ctx.R6 + ctx.R7; //!line:418
        ctx.R6 = LibRecomp.ARM9.Loads.Halfword(ctx.R6 + 58u); //!line:419
        ctx.R5 = ctx.R2 + ctx.R5; //!line:420
        ctx.R5 = ctx.R5 + 116u; //!line:421
        NTRModern.ARM9.Memory.Write16(ctx.R5, (ushort)(ctx.R6 & 65535u)); //!line:421
        // Clears one byte per slot at R2+148+k, which is entry+146+k, then advances k.
        ctx.R6 = ctx.R2 + ctx.R3; //!line:423
        ctx.R6 = ctx.R6 + 148u; //!line:424
        ctx.R5 = 0u; //!line:414
        ctx.R3 = ctx.R3 + 1u; //!line:425
        NTRModern.ARM9.Memory.Write8(ctx.R6, (byte)(ctx.R5 & 255u)); //!line:426
        uint r9_17 = ctx.R3; //!line:426
        uint b_7 = 6u; //!line:427
        uint r9_18 = r9_17 - b_7; //!line:429
        ctx.N = (int)r9_18 < 0; //!line:430
        ctx.C = r9_17 >= b_7; //!line:428
        ctx.V = (int)((r9_17 ^ b_7) & (r9_17 ^ r9_18)) < 0; //!line:429
        // N != V is a signed "less than 6" test on the new k. The loop repeats for k = 1 to 5 and
        // leaves after the sixth slot, when k reaches 6.
        if ((ctx.N && !ctx.V) || (!ctx.N && ctx.V)) //!line:428
        { //!line:429
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34126308u, true); //!line:431
          goto L22; //!line:430
        } //!line:431
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126400u, 1, true) + LibRecomp.ARM9.CPUTiming.JumpCycles(34126096u, true); //!line:428
        goto L7; //!line:428
        L27: ; //!line:433
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126400u, 10, true); //!line:436
        // Handler L27 copies the signed first halfword of the entry selected by the +100 index
        // into R4+18. It then calls FUN_02087920 with R0 = that index.
        ctx.R1 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100u); //!line:436
        ctx.R0 = 176u; //!line:434
        uint a_12 = ctx.R1; //!line:437
        uint b_8 = 0u; //!line:437
        uint r9_19 = a_12 + b_8; //!line:438
        ctx.C = r9_19 < a_12; //!line:438
        ctx.V = (int)((a_12 ^ r9_19) & (b_8 ^ r9_19)) < 0; //!line:438
        ctx.R2 = r9_19; //!line:436
        uint r0_16 = ctx.R0 * ctx.R2; //!line:441
        ctx.R2 = r0_16; //!line:439
        ctx.N = (int)r0_16 < 0; //!line:441
        ctx.Z = r0_16 == 0u; //!line:436
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.ReadWordCycles(34126448u); //!line:441
        ctx.R0 = 35282666u; //!line:440
        ctx.R0 = LibRecomp.ARM9.Loads.SignedHalfword(ctx.R0 + ctx.R2); //!line:442
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 18u, (ushort)(ctx.R0 & 65535u)); //!line:443
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100u); //!line:444
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(34109728u, true); //!line:446
        ctx.R14 = 34126429u; //!line:446
        LibRecomp.ARM9.Recomp.PushActiveCall(34126428u); //!line:792
        Funcs.FUN_02087920(ctx); //!line:447
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126428u)) return; //!line:794
        L28: ; //!line:448
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126400u, 2, true) + LibRecomp.ARM9.CPUTiming.FetchCycles(34126432u, 4, true); //!line:451
        // Writes the same R4 fields as L12, then falls into L29 with R0 = the +100 index, R1 = 1
        // and R2 = 131.
        ctx.R1 = 1u; //!line:449
        ctx.R0 = 8u; //!line:453
        NTRModern.ARM9.Memory.Write16(ctx.R4 + 16u, (ushort)(ctx.R1 & 65535u)); //!line:454
        NTRModern.ARM9.Memory.Write8(ctx.R4 + 14u, (byte)(ctx.R0 & 255u)); //!line:453
        ctx.R0 = LibRecomp.ARM9.Loads.Word(ctx.R6 + 100u); //!line:452
        uint r9_20 = 131u; //!line:455
        ctx.N = (int)r9_20 < 0; //!line:456
        ctx.Z = r9_20 == 0u; //!line:457
        ctx.R2 = r9_20; //!line:455
        // Common call site for FUN_02087204, with return point 34126444, which is L30. Every path
        // reaching here has already set R1 to 1 and R2 to a code from 128 to 131.
        L29: ; //!line:455
        NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.FetchCycles(34126432u, 2, true) + LibRecomp.ARM9.CPUTiming.JumpCycles(34107908u, true); //!line:460
        ctx.R14 = 34126445u; //!line:460
        LibRecomp.ARM9.Recomp.PushActiveCall(34126444u); //!line:792
        Funcs.FUN_02087204(ctx); //!line:461
        LibRecomp.ARM9.Recomp.PopActiveCall(); //!line:793
        if (LibRecomp.ARM9.Recomp.IsUnwinding && !LibRecomp.ARM9.Recomp.TryResumeAt(34126444u)) return; //!line:794
        // Epilogue: releases the 128-byte local area, reloads R3–R7 and the saved return address
        // from the 24-byte frame, and restores SP to its value at entry. The extra cycle is added
        // on top of the fetch cost.
        L30: ; //!line:462
        uint r9_21; //!line:464
        uint r10; //!line:464
        uint r11; //!line:464
        do { //!line:464
          NTRModern.ARM9.Scheduler.Cycles += 1L + LibRecomp.ARM9.CPUTiming.FetchCycles(34126432u, 2, true); //!line:464
          ctx.R13 = ctx.R13 + 128u; //!line:464
          r9_21 = ctx.R13; //!line:464
          r10 = r9_21; //!line:464
          ctx.R3 = NTRModern.ARM9.Memory.Read32(r10); //!line:464
          ctx.R4 = NTRModern.ARM9.Memory.Read32(r10 + 4u); //!line:464
          ctx.R5 = NTRModern.ARM9.Memory.Read32(r10 + 8u); //!line:464
          ctx.R6 = NTRModern.ARM9.Memory.Read32(r10 + 12u); //!line:464
          ctx.R7 = NTRModern.ARM9.Memory.Read32(r10 + 16u); //!line:464
          r11 = NTRModern.ARM9.Memory.Read32(r10 + 20u); //!line:464
          NTRModern.ARM9.Scheduler.Cycles -= LibRecomp.ARM9.CPUTiming.SequentialSaving(r10, 6, false); //!line:464
          ctx.R13 = r9_21 + 24u; //!line:464
          NTRModern.ARM9.Scheduler.Cycles += LibRecomp.ARM9.CPUTiming.JumpCycles(r11, (r11 & 1u) != 0u); //!line:464
          // A popped address equal to the entry return address (both with bit 0 cleared) is the
          // normal case, and it goes to L31.
          if ((r11 & 4294967294u) == r15_16) goto L31; //!line:464
          // Any other popped address that matches a label here resumes at that label. An address
          // of 34126444 is L30 itself, so the do-while loop pops another frame instead.
          r15_17 = r11 & 4294967294u; //!line:464
          if (r15_17 <= 34126186u) { //!line:464
            if (r15_17 <= 34126052u) { //!line:464
              if (r15_17 <= 34126030u) { //!line:464
                switch (r15_17) { //!line:464
                  case 34125990: goto L0; //!line:464
                  case 34125996: goto L1; //!line:464
                  case 34126030: goto L2; //!line:464
                } //!line:464
              } //!line:464
              else { //!line:464
                switch (r15_17) { //!line:464
                  case 34126040: goto L3; //!line:464
                  case 34126046: goto L4; //!line:464
                  case 34126052: goto L5; //!line:464
                } //!line:464
              } //!line:464
            } //!line:464
            else if (r15_17 <= 34126106u) { //!line:464
              switch (r15_17) { //!line:464
                case 34126080: goto L6; //!line:464
                case 34126096: goto L7; //!line:464
                case 34126106: goto L8; //!line:464
              } //!line:464
            } //!line:464
            else if (r15_17 <= 34126154u) { //!line:464
              switch (r15_17) { //!line:464
                case 34126150: goto L10; //!line:464
                case 34126154: goto L11; //!line:464
              } //!line:464
            } //!line:464
            else { //!line:464
              switch (r15_17) { //!line:464
                case 34126184: goto L13; //!line:464
                case 34126186: goto L14; //!line:464
              } //!line:464
            } //!line:464
          } //!line:464
          else if (r15_17 <= 34126308u) { //!line:464
            if (r15_17 <= 34126262u) { //!line:464
              switch (r15_17) { //!line:464
                case 34126214: goto L16; //!line:464
                case 34126224: goto L17; //!line:464
                case 34126262: goto L19; //!line:464
              } //!line:464
            } //!line:464
            else { //!line:464
              switch (r15_17) { //!line:464
                case 34126286: goto L20; //!line:464
                case 34126288: goto L21; //!line:464
                case 34126308: goto L22; //!line:464
              } //!line:464
            } //!line:464
          } //!line:464
          else if (r15_17 <= 34126358u) { //!line:464
            switch (r15_17) { //!line:464
              case 34126316: goto L23; //!line:464
              case 34126338: goto L24; //!line:464
              case 34126358: goto L25; //!line:464
            } //!line:464
          } //!line:464
          else if (r15_17 <= 34126408u) { //!line:464
            switch (r15_17) { //!line:464
              case 34126378: goto L26; //!line:464
              case 34126408: goto L27; //!line:464
            } //!line:464
          } //!line:464
          else if (r15_17 == 34126440u) { //!line:464
            goto L29; //!line:464
          } //!line:464
        } while (r15_17 == 34126444u); //!line:464
        // Covers the routine's own address range, 34125966 up to 34126492. An address in that
        // range with no label throws JumpError.
        if ((r11 & 4294967294u) - 34125966u < 526u) { //!line:464
          throw LibRecomp.ARM9.Recomp.JumpError("FUN_0208B88C", 34126446u, r11); //!line:464
        } //!line:464
        // An address outside the routine is passed to IndirectJump. TailJump then receives R14 as
        // read before that jump, along with the entry return address.
        uint r15_18 = ctx.R14; //!line:464
        LibRecomp.ARM9.Recomp.IndirectJump(ctx, r11); //!line:464
        LibRecomp.ARM9.Recomp.TailJump(ctx, r15_18, r15_16); //!line:464
        // Reached only on a normal return; the Thumb-state bit is then taken from the popped
        // address.
        L31: ; //!line:464
        // Clears bit 5 of CPSR (mask 0xFFFFFFDF) and sets it from bit 0 of the return address.
        ctx.WriteCPSR((ctx.CPSR & 4294967263u) | ((r11 & 1u) << 5), 255); //!line:464
      } //!line:473
    } //!line:475
  } //!line:477
} //!line:478
